using System.Collections.Generic;
using UnityEngine;

namespace FishGame
{
    /// <summary>
    /// Feeds up to a fixed number of transforms to one instanced material: Update writes each
    /// transform's placement (translation and scale) into the material's matrix array, in the order
    /// they were added. Unused slots stay zero, which collapses them.
    /// </summary>
    public class FastTransform
    {
        public const string MatrixArrayName = "_Transforms";

        readonly Material mMaterial;
        readonly Matrix4x4[] mMatrices;
        readonly List<Transform> mTransforms = new List<Transform>();

        public FastTransform(Material mtr, int count)
        {
            mMaterial = mtr;
            mMatrices = new Matrix4x4[count];
        }

        /// <summary>
        /// Adds a transform once. When all slots are taken the transform is not added.
        /// </summary>
        public void AddTransform(Transform tansform)
        {
            if (mTransforms.Count >= mMatrices.Length || mTransforms.Contains(tansform))
            {
                return;
            }

            mTransforms.Add(tansform);
        }

        public void RemoveTransform(Transform tansform)
        {
            mTransforms.Remove(tansform);
        }

        public int Count()
        {
            return mTransforms.Count;
        }

        /// <summary>
        /// Drops destroyed transforms, then writes every slot to the material.
        /// </summary>
        public void Update()
        {
            mTransforms.RemoveAll(t => t == null);

            for (var i = 0; i < mMatrices.Length; i++)
            {
                var matrix = new Matrix4x4();
                if (i < mTransforms.Count)
                {
                    var position = mTransforms[i].position;
                    var scale = mTransforms[i].localScale;
                    matrix[0, 0] = scale.x;
                    matrix[1, 1] = scale.y;
                    matrix[2, 2] = scale.z;
                    matrix[0, 3] = position.x;
                    matrix[1, 3] = position.y;
                    matrix[2, 3] = position.z;
                    matrix[3, 3] = 1f;
                }
                mMatrices[i] = matrix;
            }

            mMaterial.SetMatrixArray(MatrixArrayName, mMatrices);
        }
    }
}
