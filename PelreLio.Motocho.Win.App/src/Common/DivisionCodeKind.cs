namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 分類の種類
    /// 値は奉行の分類ID（tbSA_DivisionCategory.DivisionID）で、検索条件の項目番号とも一致します。
    /// </summary>
    public enum DivisionCodeKind
    {
        /// <summary>得意先分類1</summary>
        CustomerDivisionCode1 = 1000,
        /// <summary>得意先分類2</summary>
        CustomerDivisionCode2 = 1001,
        /// <summary>得意先分類3</summary>
        CustomerDivisionCode3 = 1002,
        /// <summary>得意先分類4</summary>
        CustomerDivisionCode4 = 1003,
        /// <summary>得意先分類5</summary>
        CustomerDivisionCode5 = 1004,
        /// <summary>得意先分類6</summary>
        CustomerDivisionCode6 = 1005,
        /// <summary>得意先分類7</summary>
        CustomerDivisionCode7 = 1006,
        /// <summary>得意先分類8</summary>
        CustomerDivisionCode8 = 1007,
        /// <summary>得意先分類9</summary>
        CustomerDivisionCode9 = 1008,
        /// <summary>得意先分類10</summary>
        CustomerDivisionCode10 = 1009,
        /// <summary>仕入先分類1</summary>
        SupplierDivisionCode1 = 2000,
        /// <summary>仕入先分類2</summary>
        SupplierDivisionCode2 = 2001,
        /// <summary>仕入先分類3</summary>
        SupplierDivisionCode3 = 2002,
        /// <summary>仕入先分類4</summary>
        SupplierDivisionCode4 = 2003,
        /// <summary>仕入先分類5</summary>
        SupplierDivisionCode5 = 2004,
        /// <summary>仕入先分類6</summary>
        SupplierDivisionCode6 = 2005,
        /// <summary>仕入先分類7</summary>
        SupplierDivisionCode7 = 2006,
        /// <summary>仕入先分類8</summary>
        SupplierDivisionCode8 = 2007,
        /// <summary>仕入先分類9</summary>
        SupplierDivisionCode9 = 2008,
        /// <summary>仕入先分類10</summary>
        SupplierDivisionCode10 = 2009,
        /// <summary>品目分類1</summary>
        GoodsDivisionCode1 = 3000,
        /// <summary>品目分類2</summary>
        GoodsDivisionCode2 = 3001,
        /// <summary>品目分類3</summary>
        GoodsDivisionCode3 = 3002,
        /// <summary>品目分類4</summary>
        GoodsDivisionCode4 = 3003,
        /// <summary>品目分類5</summary>
        GoodsDivisionCode5 = 3004,
        /// <summary>品目分類6</summary>
        GoodsDivisionCode6 = 3005,
        /// <summary>品目分類7</summary>
        GoodsDivisionCode7 = 3006,
        /// <summary>品目分類8</summary>
        GoodsDivisionCode8 = 3007,
        /// <summary>品目分類9</summary>
        GoodsDivisionCode9 = 3008,
        /// <summary>品目分類10</summary>
        GoodsDivisionCode10 = 3009,
        /// <summary>倉庫分類</summary>
        WarehouseDivisionCode = 4000,
        /// <summary>担当者分類</summary>
        ChargePersonDivisionCode = 5000,
    }
}
