namespace HMI
{
    // 摘要:
    //     枚举的常量值
    public enum CheckStyle
    {
        // 摘要:
        //     默认值
        style1,
        /// <summary>
        /// Values are 0 to 7 in declaration order. Inserting a member shifts every later stored
        /// value.
        /// </summary>
        style2,
        style3,
        style4,
        style5,
        style6,
        ChecA,
        UncheA,
    }
}
