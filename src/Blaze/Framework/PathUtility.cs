/*
 * Builds path strings rooted in Unity's application folders, with '/' as the separator.
 * PersistentDataPath and StreamingAssetsPath are read once and cached in static fields.
 * LuaRootPath and GetPersistentDataPath append to the persistent path with '/'. ProjectPath and
 * GetAssetsRelativePath throw NotSupportedException, so GetProjectPath throws too.
 */
using System;
using System.IO;

namespace Blaze.Framework
{
	public static class PathUtility
	{
		static string mCachedPersistentDataPath;
		static string mStreamingAssetsPath;

		public static string LuaRootPath
		{
			get
			{
				return string.Format("{0}/{1}", PersistentDataPath, "lua");
			}
		}

		public static string PersistentDataPath
		{
			get
			{
				if (mCachedPersistentDataPath == null)
				{
					mCachedPersistentDataPath = UnityEngine.Application.persistentDataPath;
				}

				return mCachedPersistentDataPath;
			}
		}

		public static string ProjectPath
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public static string StreamingAssetsPath
		{
			get
			{
				if (mStreamingAssetsPath == null)
				{
	 				// A jar: URL that points at the assets folder inside the archive at dataPath.
	 				mStreamingAssetsPath = "jar:file://" + UnityEngine.Application.dataPath + "!/assets";
				}

				return mStreamingAssetsPath;
			}
		}

		public static string FormatSeperator(string path)
		{
			return path.Replace('\\', '/');
		}

		public static string GetAssetsRelativePath(string path, bool isProjectRelativedOnly)
		{	
			throw new NotSupportedException();
	    }

		public static string GetDirectoryPath(string dir)
		{
			return dir;
	    }

		public static string GetPersistentDataPath(string relativePath)
		{
			return string.Format("{0}/{1}", PersistentDataPath, relativePath);
	    }

		public static string GetProjectPath(string relativePath)
		{
			return FormatSeperator(Path.Combine(ProjectPath, relativePath));
	    }

		public static string StripForAssetPath(string fullPath)
		{
			// Keeps the path from the trailing Assets folder of dataPath onward. With dataPath
			// C:/Proj/Assets (14 characters) the cut is at index 8, so C:/Proj/Assets/Tex/a.png
			// becomes Assets/Tex/a.png.
			return  fullPath.Substring(UnityEngine.Application.dataPath.Length - "Assets".Length).Replace('\\', '/');
	    }

		public static string GetWindowsPhysicalPath(string path)
		{
			return path;
		}
	}
}
