/*
 * One row of a config table: the Id it is keyed by, filled with the rest of the row by
 * FormatTxtData from the row's columns in order.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
public abstract class BaseContent
{
    public int Id;

    public abstract void FormatTxtData(List<string> rowData);
}
