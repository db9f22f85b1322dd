namespace PelreLio.Motocho.AppCommon
{
    /// <summary>
    /// 仕入先の支払先区分（tbSupplier.PayRole）
    /// </summary>
    public enum PayRole
    {
        /// <summary>支払先</summary>
        支払先 = 1,
    }
}
