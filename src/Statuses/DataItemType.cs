namespace daldania.Statuses
{
    /// <summary>
    /// Data types of a process's data items, as the service names them.
    /// </summary>
    public static class DataItemType
    {
        public const string NUMBER = "NUMBER";
        public const string DATE = "DATE";
    }
}
