namespace BaseTypes
{
    /* 
     * ONLY USE IF YOU NEED/SUPPORT MORE THEN 2 SIDES 
     * USE IT IF YOUR PARAMETER CAN ONLY HAVE 2 SIDES (LEFT,RIGHT) 
     * CHOSE STRICTSIDE
     * */
    public enum Side
    {
        /// <summary>
        /// Left and Right match StrictSide.ToInt (0 and 1); Both and Mono can never come from a
        /// StrictSide.
        /// </summary>
        Left = 0,
        Right = 1,
        Both = 3,
        Mono = 5
    }
}
