namespace DataLink
{
    /// <summary>The value view with the 10 values of a UART record (FrmUartChart).</summary>
    public class MyRealValueA : MyRealValueD
    {
        public MyRealValueA() : base("ID", "转速", "油门(%)", "PWM(%)", "电压(V)", "输入电流(A)", "输出电流(A)", "MOS温度", "电容温度", "状态")
        {
        }
    }
}
