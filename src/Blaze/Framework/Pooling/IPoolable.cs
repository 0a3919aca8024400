namespace Blaze.Framework.Pooling
{
    /// <summary>
    /// An object that a PoolableObjectPool tells when it is handed out and when it comes back.
    /// </summary>
    public interface IPoolable
    {
        void OnGet();

        void OnPut();
    }
}
