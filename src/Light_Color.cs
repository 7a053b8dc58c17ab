namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// not used any more
        /// </summary>
        public enum Light_Color { Color_Green, Color_Red, Color_Yellow, Color_White, Color_NotDefined};
    }
}
