namespace DataLink
{
    /// <summary>The value view with the 9 values of a debug record.</summary>
    public class MyRealValueC : MyRealValueD
    {
        public MyRealValueC() : base("ID", "转速", "油门(%)", "PWM(%)", "电压(V)", "电流(A)", "MOS温度", "电容温度", "状态")
        {
        }
    }
}
