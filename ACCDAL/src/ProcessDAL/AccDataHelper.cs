/*
 * Keeps BankAccount.EndBalance in step when billing rows or bank slips are voided, deleted or
 * edited. Every method runs on the caller's SQLiteCommand, so its statements join whatever
 * connection and transaction the caller opened, and it clears the parameters after each statement
 * so the caller can reuse the command. Type "I" or "R" counts as money into the account and any
 * other type as money out, so undoing subtracts for I/R and adds otherwise, while applying does
 * the reverse. The two update methods undo first and then apply: they reverse the stored amount on
 * the stored account, then apply the row's amount on the row's account, so a changed amount and a
 * changed account are both handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ACCDAL.ProcessDAL
{
    public class AccDataHelper : DataObject
    {

        #region Utility

        private Utility objUtility = new Utility();

        #endregion Utility

        /// <summary>
        /// Takes a cashed bill's amount back out of its account's EndBalance when the bill is voided
        /// or deleted (BIL100). Runs on the caller's command, connection and transaction.
        /// </summary>
        public void AccBillingDetail_Void(SQLiteCommand cmd, DataRow di)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                {
                    // A null AccountID reads as DBNull, whose ToString is "", so rows with no
                    // account are skipped as well and change no balance.
                    if (di["AccountID"].ToString() != "")
                    {
                        if (di["Type"].ToString() == "I" || di["Type"].ToString() == "R")
                        {
                            sb.Remove(0, sb.Length);
                            sb.Append("UPDATE BankAccount");
                            sb.Append(" SET EndBalance = EndBalance - @Amount");
                            sb.Append(" WHERE AccountID = @AccountID");

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.AddWithValue("@AccountID", di["AccountID"].ToString());
                            // Convert.ToDecimal throws on a DBNull or non-numeric Amount; the
                            // exception reaches the caller before any update runs.
                            cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(di["Amount"]));
                        }
                        else
                        {
                            sb.Remove(0, sb.Length);
                            sb.Append("UPDATE BankAccount");
                            sb.Append(" SET EndBalance = EndBalance + @Amount");
                            sb.Append(" WHERE AccountID = @AccountID");

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.AddWithValue("@AccountID", di["AccountID"].ToString());
                            cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(di["Amount"]));
                        }

                        // If AccountID matches no BankAccount row, the update changes nothing and
                        // raises no error.
                        cmd.ExecuteNonQuery();
                        // Clearing keeps this call's @AccountID and @Amount from carrying into the
                        // caller's next statement on the shared command.
                        cmd.Parameters.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go back to the caller, which decides whether to roll back its
                // transaction.
                throw (ex);
            }
        }

        /// <summary>
        /// When a cashed bill is edited (BIL100.RunUpdateData), moves the balance from the stored
        /// amount and account to the row's. Runs on the caller's command, connection and transaction.
        /// </summary>
        public void AccBillingDetail_Update(SQLiteCommand cmd, DataRow di, string oldAmount)
        {
            StringBuilder objStrBuilder = new StringBuilder();
            try
            {
                if (di["AccountID"].ToString() != "")
                {
                    SQLiteDataReader objDataReader;
                    // The old amount is bound as the string given, while the new amount below is
                    // converted to decimal.
                    string strOldAmount = oldAmount;
                    string strOldAccountID = "";
                    // The stored account comes from the AccBilling row with Status '3'; if none is
                    // found, strOldAccountID stays "", the old-balance update matches no account,
                    // and only the new amount is applied.
                    cmd.CommandText = "SELECT AccountID FROM AccBilling WHERE BillingID=@BillingID AND [Status]='3'";
                    cmd.Parameters.AddWithValue("@BillingID", di["BillingID"].ToString());

                    objDataReader = cmd.ExecuteReader();
                    if (objDataReader.Read())
                    {
                        strOldAccountID = objDataReader[0].ToString();
                    }
                    cmd.Parameters.Clear();
                    // The reader is closed here, before the same command gets new text for the two
                    // updates.
                    objDataReader.Close();

                    {
                        #region Old Balance

                        // Both the undo here and the apply below take their direction from the
                        // row's current Type.
                        if (di["Type"].ToString() == "I" || di["Type"].ToString() == "R")
                        {
                            objStrBuilder.Remove(0, objStrBuilder.Length);
                            objStrBuilder.Append("UPDATE BankAccount");
                            objStrBuilder.Append(" SET EndBalance = EndBalance - @OldAmount");
                            objStrBuilder.Append(" WHERE AccountID = @OldAccountID");

                            cmd.CommandText = objStrBuilder.ToString();
                            cmd.Parameters.AddWithValue("@OldAccountID", strOldAccountID);
                            cmd.Parameters.AddWithValue("@OldAmount", strOldAmount);
                        }
                        else
                        {
                            objStrBuilder.Remove(0, objStrBuilder.Length);
                            objStrBuilder.Append("UPDATE BankAccount");
                            objStrBuilder.Append(" SET EndBalance = EndBalance + @OldAmount");
                            objStrBuilder.Append(" WHERE AccountID = @OldAccountID");

                            cmd.CommandText = objStrBuilder.ToString();
                            cmd.Parameters.AddWithValue("@OldAccountID", strOldAccountID);
                            cmd.Parameters.AddWithValue("@OldAmount", strOldAmount);
                        }

                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        #endregion Old Balance

                        #region New Balance

                        // Worked case: type I, stored 100 on account A, row 150 on account B gives
                        // A -100 and B +150; if both are account A, the net change is +50.
                        if (di["Type"].ToString() == "I" || di["Type"].ToString() == "R")
                        {
                            objStrBuilder.Remove(0, objStrBuilder.Length);
                            objStrBuilder.Append("UPDATE BankAccount");
                            objStrBuilder.Append(" SET EndBalance = EndBalance + @NewAmount");
                            objStrBuilder.Append(" WHERE AccountID = @NewAccountID");

                            cmd.CommandText = objStrBuilder.ToString();
                            cmd.Parameters.AddWithValue("@NewAccountID", di["AccountID"].ToString());
                            cmd.Parameters.AddWithValue("@NewAmount", Convert.ToDecimal(di["Amount"]));
                        }
                        else
                        {
                            objStrBuilder.Remove(0, objStrBuilder.Length);
                            objStrBuilder.Append("UPDATE BankAccount");
                            objStrBuilder.Append(" SET EndBalance = EndBalance - @NewAmount");
                            objStrBuilder.Append(" WHERE AccountID = @NewAccountID");

                            cmd.CommandText = objStrBuilder.ToString();
                            cmd.Parameters.AddWithValue("@NewAccountID", di["AccountID"].ToString());
                            cmd.Parameters.AddWithValue("@NewAmount", Convert.ToDecimal(di["Amount"]));
                        }

                        // The undo has already run on this transaction, so a failure here leaves
                        // it in place unless the caller rolls back.
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        #endregion New Balance

                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Takes a bank slip's amount back out of its account's EndBalance when the slip is
        /// deleted or voided (BNK100): a deposit (I/R) is subtracted, a withdrawal added back.
        /// Runs on the caller's command, connection and transaction.
        /// </summary>
        public void BankAccountBal(SQLiteCommand cmd, DataRow di)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (di["AccountID"].ToString() != "")
                {
                    // Parameters are cleared first so any left on the caller's command cannot
                    // clash with @AccountID and @Amount.
                    cmd.Parameters.Clear();
                    sb.Append("UPDATE BankAccount");
                    // A deposit of 200 lowers the balance by 200 when removed, and a withdrawal of
                    // 200 raises it by 200.
                    if (di["Type"].ToString() == "I" || di["Type"].ToString() == "R")
                        sb.Append(" SET EndBalance = EndBalance - @Amount");
                    else
                        sb.Append(" SET EndBalance = EndBalance + @Amount");
                    sb.Append(" WHERE AccountID = @AccountID");

                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.AddWithValue("@AccountID", di["AccountID"].ToString());
                    cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(di["Amount"]));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Before a bank slip is rewritten (BNK100.RunUpdateData): the stored amount is taken out
        /// of the stored account, then the row's amount is put into the row's account. The slip is
        /// read from BankFund + the row's Standard. Runs on the caller's command and transaction.
        /// </summary>
        public void BankFund_Update(SQLiteCommand cmd, DataRow di)
        {
            StringBuilder objStrBuilder = new StringBuilder();
            try
            {
                // Computed once so that the undo and the apply both use the row's current Type.
                bool blnDeposit = di["Type"].ToString() == "I" || di["Type"].ToString() == "R";
                string strOldAccountID = "";
                decimal decOldAmount = 0;

                cmd.Parameters.Clear();
                // The table name is "BankFund" with the row's Standard value appended, so the
                // stored slip is read from that table; Type and FundID pick the slip.
                cmd.CommandText = "SELECT AccountID, Amount FROM BankFund" + di["Standard"].ToString() + " WHERE Type=@Type AND FundID=@FundID";
                cmd.Parameters.AddWithValue("@Type", di["Type"].ToString());
                cmd.Parameters.AddWithValue("@FundID", di["FundID"].ToString());
                // The using block disposes the reader before the command is reused; only the first
                // matching row is read, and with none the old account stays "" and the amount 0.
                using (SQLiteDataReader objDataReader = cmd.ExecuteReader())
                {
                    if (objDataReader.Read())
                    {
                        strOldAccountID = objDataReader[0].ToString();
                        // A DBNull Amount makes Convert.ToDecimal throw, and no balance has
                        // changed yet at that point.
                        decOldAmount = Convert.ToDecimal(objDataReader[1]);
                    }
                }
                cmd.Parameters.Clear();

                #region Old Balance

                // With no stored slip or no stored account, the undo is skipped and only the new
                // amount is applied.
                if (strOldAccountID != "")
                {
                    objStrBuilder.Remove(0, objStrBuilder.Length);
                    objStrBuilder.Append("UPDATE BankAccount");
                    objStrBuilder.Append(blnDeposit ? " SET EndBalance = EndBalance - @OldAmount" : " SET EndBalance = EndBalance + @OldAmount");
                    objStrBuilder.Append(" WHERE AccountID = @OldAccountID");

                    cmd.CommandText = objStrBuilder.ToString();
                    cmd.Parameters.AddWithValue("@OldAccountID", strOldAccountID);
                    cmd.Parameters.AddWithValue("@OldAmount", decOldAmount);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                #endregion Old Balance

                #region New Balance

                // A row without an account only undoes: the stored amount comes out, and no new
                // amount goes in.
                if (di["AccountID"].ToString() != "")
                {
                    objStrBuilder.Remove(0, objStrBuilder.Length);
                    objStrBuilder.Append("UPDATE BankAccount");
                    // Worked case: a deposit stored as 200 on account A and rewritten as 250 on A
                    // gives -200 then +250, a net of +50.
                    objStrBuilder.Append(blnDeposit ? " SET EndBalance = EndBalance + @NewAmount" : " SET EndBalance = EndBalance - @NewAmount");
                    objStrBuilder.Append(" WHERE AccountID = @NewAccountID");

                    cmd.CommandText = objStrBuilder.ToString();
                    cmd.Parameters.AddWithValue("@NewAccountID", di["AccountID"].ToString());
                    cmd.Parameters.AddWithValue("@NewAmount", Convert.ToDecimal(di["Amount"]));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                #endregion New Balance
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

    }
}
