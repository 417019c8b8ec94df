/*
 * Runs DMLService against a freshly created Access test database. The tests insert a row and read
 * back its id, roll back a transaction, look up tables and columns by name, run SQL assembled from
 * the J_CommonService helpers, and check that a connection to a missing folder fails validation.
 * Each test calls TestDatabase.Create first, and the row-count assertions rely on MST_COMPANY
 * starting empty.
 */
using System;
using System.Data;
using System.IO;
using TDSMAN.Classes;
using Xunit;

namespace TDSMAN.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void InsertedRowsIdIsReadBackAndARollbackLeavesNothing()
        {
            TestDatabase.Create();
            var dml = new DMLService();
            Assert.True(dml.J_ValidateConnection());
            dml.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME, TAN_NO) VALUES ('First Traders', 'MUMF12345A')");
            // The new autonumber id is read back as the column's maximum, which holds only while
            // nothing else inserts in between.
            long id = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            Assert.Equal("First Traders", Convert.ToString(dml.J_ExecSqlReturnScalar("SELECT COMPANY_NAME FROM MST_COMPANY WHERE COMPANY_ID = " + id)));

            dml.J_BeginTransaction();
            dml.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME, TAN_NO) VALUES ('Second Traders', 'MUMS12345A')");
            dml.J_Rollback();
            // After the rollback, both the maximum id and the row count are as they were before
            // the transaction, so the second insert left no trace.
            Assert.Equal(id, dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID"));
            Assert.Equal(1, dml.J_ReturnNoOfRows("MST_COMPANY"));
            dml.Dispose();
        }

        [Fact]
        public void ObjectsAreFoundByTableAndColumn()
        {
            TestDatabase.Create();
            var dml = new DMLService();
            Assert.True(dml.J_IsDatabaseObjectExist("MST_ASSESSMENT"));
            Assert.True(dml.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION"));
            Assert.False(dml.J_IsDatabaseObjectExist("MST_ASSESSMENT", "NO_SUCH_COLUMN"));
            Assert.False(dml.J_IsDatabaseObjectExist("NO_SUCH_TABLE"));
            dml.Dispose();
        }

        [Fact]
        public void AccessDateNullAndFormatSqlFromTheHelpersRuns()
        {
            TestDatabase.Create();
            var dml = new DMLService();
            string d = J_CommonService.J_DateOperator();
            // The date literal is wrapped in J_DateOperator (# for Access) and written month
            // first, while the DDMMYYYY format renders the start date day first in the result.
            string sql = "SELECT TOP 1 " + J_CommonService.J_SQLDBFormat("START_DATE", J_SQLColFormat.DateFormatDDMMYYYY)
                + ", IIF(ASST_ID > 0, 'Y', 'N') FROM MST_ASSESSMENT WHERE " + d + "07/15/2025" + d
                + " BETWEEN START_DATE AND END_DATE AND " + J_CommonService.J_SQLDBFormat("FA_YEAR", J_ColumnType.String, J_SQLColFormat.NullCheck) + " <> ''";
            DataTable table = dml.J_ExecSqlReturnDataTable(sql);
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("01/04/2025", Convert.ToString(table.Rows[0][0]));
            Assert.Equal("Y", Convert.ToString(table.Rows[0][1]));
            dml.Dispose();
        }

        [Fact]
        public void AMissingDatabaseFolderFailsValidation()
        {
            string folder = TestDatabase.Create();
            // The connection file is rewritten to point at a folder that does not exist, and
            // J_ValidateConnection reports false rather than throwing.
            TestDatabase.WriteConnectionFile(folder, Path.Combine(folder, "missing"));
            var dml = new DMLService();
            Assert.False(dml.J_ValidateConnection());
        }
    }
}
