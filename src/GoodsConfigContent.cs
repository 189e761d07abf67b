/*
 * Holds one row of the goods table: FormatTxtData fills the id, product id, name, description and
 * price from columns 0 to 4 in that order.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
public class GoodsConfigContent : BaseContent
{
    public string ProductId;

    public string ProductName;

    public string ProductDes;

    public int ProductPrice;

    public override void FormatTxtData(List<string> rowData)
    {
        Id = int.Parse(rowData[0]);

        ProductId = rowData[1];

        ProductName = rowData[2];

        ProductDes = rowData[3];

        ProductPrice = int.Parse(rowData[4]);
    }
}
