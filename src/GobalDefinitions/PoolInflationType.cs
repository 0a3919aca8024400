namespace GobalDefinitions
{
    /// <summary>
    /// How a pool grows when it runs out: by one object, or by as many as are in use.
    /// </summary>
    public enum PoolInflationType
    {
        Increment,
        Double,
    }
}
