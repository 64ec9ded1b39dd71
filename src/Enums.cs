namespace DataLink
{
    public class Enums
    {
        /// <summary>What an editor's value is pushed for.</summary>
        public enum PushOperations
        {
            Read
        }
    }
}
