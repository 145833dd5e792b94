/*
 * A tabular report. Rows is a jagged array, so the type does not force each row to have
 * ColumnHeaders.Length cells.
 */
namespace Evdavex.Client.Common.ServerOperations.Data
{
    public interface IServerReport
    {
        string[] ColumnHeaders { get; }


        object[][] Rows { get; }     
    }
}
