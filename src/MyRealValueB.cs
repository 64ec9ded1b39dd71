namespace DataLink
{
    /// <summary>The value view with the 7 values of a CAN record.</summary>
    public class MyRealValueB : MyRealValueD
    {
        public MyRealValueB() : base("ID", "转速", "油门(%)", "电压(V)", "电流(A)", "温度", "状态")
        {
        }
    }
}
