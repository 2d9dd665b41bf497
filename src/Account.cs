/*
 * Read-only holder of one account's id, name, GM level and login time. The fields start at zero,
 * empty or the creation moment, and no setter is shown.
 */
using System;

namespace Shared
{
    public class Account
    {
        private UInt32 accountId = 0;
        private string username = "";
        private byte gmLevel = 0;               //账号gm等级
        private DateTime timestamp = DateTime.Now;  //登录时间

        public UInt32 AccountID
        {
            get { return accountId; }
        }

        public String AccountName
        {
            get { return username; }
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
        }

        public GMLevels GmLevel
        {
            // The stored byte is cast straight to GMLevels, so a number with no named member comes
            // back unchanged.
            get { return (GMLevels)gmLevel; }
        }
    }
}
