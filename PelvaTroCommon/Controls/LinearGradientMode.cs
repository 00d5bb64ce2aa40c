namespace PelvaTro.Common.Controls
{
    /// <summary>
    /// Direction of a panel's gradient
    /// </summary>
    public enum LinearGradientMode
    {
        /// <summary>
        /// From left to right
        /// </summary>
        Horizontal,
        /// <summary>
        /// From top to bottom
        /// </summary>
        Vertical
    }
}
