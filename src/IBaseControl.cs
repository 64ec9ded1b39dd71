namespace DataLink
{
    /// <summary>A parameter editor that MyCommonPanel can find by its ID.</summary>
    public interface IBaseControl
    {
        int ID { get; set; }
    }
}
