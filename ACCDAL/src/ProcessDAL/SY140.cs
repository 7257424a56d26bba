/*
 * Checks and changes one user's password in AccUsers. Set UserID and OldPassword before
 * CheckUserPassword, and UserID, NewPassword and Remind before UpdatePassword. Both methods
 * compare or store only the value from Crypto.GetHashValue, and UpdatePassword does not verify the
 * old password itself.
 */
using System;

using System.Data.SQLite; 



namespace ACCDAL.ProcessDAL
{
    public class SY140 : DataObject
    {

        string mStrUserID = "";
        string mStrOldPassword = "";
        string mStrNewPassword = "";
        string mStrRemind = "";
        public string Remind
        {
            set { mStrRemind = value; }

        }
        public string UserID
        {
            set { mStrUserID = value; }

        }
        public string OldPassword
        {
            set { mStrOldPassword = value; }

        }
        public string NewPassword
        {
            set { mStrNewPassword = value; }

        }
        /// <summary>
        /// 比對舊密碼是否正確
        /// </summary>
        /// <returns>正確為True</returns>
        public bool CheckUserPassword()
        {
            SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand = new SQLiteCommand(
                      @"SELECT COUNT(*) FROM AccUsers WHERE UserID = @UserID AND PasswordCode = @Password",
                      DBConnection);
            myCommand.Parameters.AddWithValue("@UserID", mStrUserID);
            myCommand.Parameters.AddWithValue("@Password", Crypto.GetHashValue(mStrOldPassword));
            DBConnection.Open();
            // True only when exactly one row has this UserID and the hash of the old password; no
            // match gives false.
            bool Rtn = Convert.ToInt32(myCommand.ExecuteScalar()) == 1;
            DBConnection.Close();
            return Rtn;
        }

        /// <summary>
        /// 修改密碼
        /// </summary>
        /// <returns>修改成功為True</returns>
        public bool UpdatePassword()
        {
            SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand = new SQLiteCommand(
                      @"Update AccUsers Set PasswordCode = @NewPassword , Remind = @Remind WHERE UserID = @UserID",
                      DBConnection);
            myCommand.Parameters.AddWithValue("@UserID", mStrUserID);
            // Remind is overwritten on every call, so if Remind was never set, the empty string is
            // stored.
            myCommand.Parameters.AddWithValue("@NewPassword", Crypto.GetHashValue(mStrNewPassword));
            myCommand.Parameters.AddWithValue("@Remind", mStrRemind);
            DBConnection.Open();
            // True only when exactly one row was changed, so an unknown UserID gives false.
            bool Rtn = Convert.ToInt32(myCommand.ExecuteNonQuery()) == 1;
            DBConnection.Close();

            return Rtn;
        }
    }
}
