/*
 * Runs the ledger report query against the SQLite database named by the "Ledger" connection string
 * and fills the session DTO's user table with the matching rows. Filters arrive as the page's
 * dropdown codes and are bound as parameters, and the SQL lets each unused filter pass every row.
 * Errors are logged, copied into the DTO's error object and returned as a prefixed string rather
 * than thrown.
 */
using System;
using System.Configuration;
using System.Globalization;
using Mono.Data.Sqlite;
using Entity;
using Bean;
using Log;

namespace GenericBL
{
    public class DBL
    {
        /// <summary>
        /// Unused filters pass every row: transaction 'B', a NULL amount, product '0'. 'C'/'D' keep
        /// rows with a credit/debit, and the amount test uses the debit, else the credit, checking
        /// below it for operator '0' and above it for '1'.
        /// </summary>
        const string sLedgerSql = @"SELECT sClientId, sTxnRefNo, sTransactionDesc, nDebitAmount, nCreditAmount, nBalanceAmount, dtTransactionDate
            FROM LedgerDetails
            WHERE sClientId = @ClientId
            AND (@Transaction = 'B' OR @Transaction = 'C' AND nCreditAmount IS NOT NULL OR @Transaction = 'D' AND nDebitAmount IS NOT NULL)
            AND (@Amount IS NULL OR @Operator = '0' AND IFNULL(nDebitAmount, nCreditAmount) < @Amount OR @Operator = '1' AND IFNULL(nDebitAmount, nCreditAmount) > @Amount)
            AND (@Product = '0' OR nProductId = @Product)
            AND date(dtTransactionDate) BETWEEN @FromDate AND @ToDate
            ORDER BY dtTransactionDate";

        // Fills oD.NewUser with the client's ledger rows; returns "" or, on a fault, ErrPrefix and the message.
        public string LedgerReport_Select(DTOBase oD, string sTransaction, string sAmount, string sProduct, string sAmountOperator, DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                using (SqliteConnection oCon = new SqliteConnection(ConfigurationManager.ConnectionStrings["Ledger"].ConnectionString))
                {
                    SqliteCommand oCmd = new SqliteCommand(sLedgerSql, oCon);
                    oCmd.Parameters.AddWithValue("@ClientId", oD.NewUser.ClientId);
                    oCmd.Parameters.AddWithValue("@Transaction", sTransaction);
                    // A blank amount binds NULL, and a non-number throws FormatException, which
                    // lands in the catch.
                    oCmd.Parameters.AddWithValue("@Amount", sAmount.Trim() == "" ? (object)DBNull.Value : Convert.ToDouble(sAmount, CultureInfo.InvariantCulture));
                    oCmd.Parameters.AddWithValue("@Operator", sAmountOperator);
                    oCmd.Parameters.AddWithValue("@Product", sProduct);
                    // date() strips the time, so these yyyy-MM-dd strings make both ends
                    // inclusive.
                    oCmd.Parameters.AddWithValue("@FromDate", dtFrom.ToString("yyyy-MM-dd"));
                    oCmd.Parameters.AddWithValue("@ToDate", dtTo.ToString("yyyy-MM-dd"));
                    // Cleared first so rows from an earlier query in the same session don't pile
                    // up.
                    oD.NewUser.Clear();
                    new SqliteDataAdapter(oCmd).Fill(oD.NewUser);
                }
                return "";
            }
            catch (Exception ex)
            {
                oD.NewErrorObject.ErrorCodeDesc = ex.Message;
                Logger.WriteError("LedgerReport_Select", ex);
                return Constants.ErrPrefix + ex.Message;
            }
        }
    }
}
