/// <summary>
/// Heart packs for sale; the store builds one buy button per value, in this order.
/// </summary>
public enum SLIAPType
{
    Hearts100,
    Hearts500,
    Hearts1400,
    Hearts3000,
    Hearts10000
}
