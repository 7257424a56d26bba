using System.Data;

namespace IDAL
{
    /// <summary>
    /// What a data-access class offers a form: the DataSet it edits, the writes back to the
    /// database, the duplicate check and the collected error text (ACCDAL.ProcessDAL.DALBase).
    /// </summary>
    public interface IDAL
    {
        DataSet CreateDataSet();

        bool RunAddData(DataSet inDS);

        bool RunUpdateData(DataSet inDS);

        bool RunDeleteData(DataSet inDS);

        bool RunVoidData(DataSet inDS);

        bool CheckDuplicate(string xValue);

        string ConnectionString { get; }

        string GetMessage(bool reset);
    }
}
