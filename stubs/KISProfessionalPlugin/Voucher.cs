// Stand-in for the Kingdee KIS Professional voucher plug-in (KISProfessionalPlugin.clsDataBase / Voucher).
// clsDataBase.InitConnection takes the plug-in's connect string
//   ConnectString={Persist Security Info=True;Provider=SQLOLEDB.1;server=..;uid=..;pwd=..;database=..;};UserName=..;UserID=..;...
// and connects to that accounting database through SqlClient. Voucher.Save() checks the voucher against the
// accounting database (group t_VoucherGroup.FName, period t_PeriodDate holding VchDate, account codes
// t_Account.FNumber, debit = credit) and, when it is valid, stages one t_Voucher row and its t_VoucherEntry
// rows; CommitTrans writes what was staged since BeginTrans, RollBackTrans drops it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace KISProfessionalPlugin
{
    public class clsDataBase
    {
        internal static clsDataBase Current;
        internal string ConnStr;
        internal string UserID = "0";
        internal readonly List<KeyValuePair<string, SqlParameter[]>> Pending = new List<KeyValuePair<string, SqlParameter[]>>();

        public void InitConnection(string connect)
        {
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int a = connect.IndexOf('{'), b = connect.IndexOf('}');
            string inner = a >= 0 && b > a ? connect.Substring(a + 1, b - a - 1) : "";
            foreach (var s in (inner + ";" + (b >= 0 ? connect.Substring(b + 1) : connect)).Split(';'))
            {
                int eq = s.IndexOf('=');
                if (eq > 0) parts[s.Substring(0, eq).Trim()] = s.Substring(eq + 1).Trim();
            }
            string Get(string k) => parts.TryGetValue(k, out var v) ? v : "";
            ConnStr = "Data Source=" + Get("server") + ";Initial Catalog=" + Get("database") + ";User ID=" + Get("uid") + ";Password=" + Get("pwd") + ";Pooling=false";
            UserID = Get("UserID") == "" ? "0" : Get("UserID");
            Current = this;
        }

        public void BeginTrans() { Pending.Clear(); }

        public void CommitTrans()
        {
            using (var conn = new SqlConnection(ConnStr))
            {
                conn.Open();
                foreach (var p in Pending)
                    using (var cmd = new SqlCommand(p.Key, conn)) { cmd.Parameters.AddRange(p.Value); cmd.ExecuteNonQuery(); cmd.Parameters.Clear(); }
            }
            Pending.Clear();
        }

        public void RollBackTrans() { Pending.Clear(); }

        internal DataTable Query(string sql, params SqlParameter[] ps)
        {
            using (var conn = new SqlConnection(ConnStr))
            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(ps);
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                cmd.Parameters.Clear();
                return dt;
            }
        }
    }

    public class VoucherEntry
    {
        public string VchExp = "";
        public string AcctID = "";
        public string ItemID = "";
        public string VchCyid = "RMB";
        public decimal VchCredit;
        public decimal VchDebit;
    }

    public class Voucher
    {
        private readonly List<VoucherEntry> entries = new List<VoucherEntry>();
        public string VchGroup = "";
        public int VchAttachment;
        public string VchDate = "";
        public object ErrDescription = "";

        public int nCount { get { return entries.Count; } }
        public VoucherEntry this[int i] { get { return entries[i]; } }
        public void InsertEntry() { entries.Add(new VoucherEntry()); }

        public bool Save()
        {
            var db = clsDataBase.Current;
            ErrDescription = "";
            if (db == null) return Fail("未连接账套");
            if (entries.Count == 0) return Fail("凭证没有分录");
            if (!DateTime.TryParse(VchDate, out var date)) return Fail("凭证日期无效：" + VchDate);
            decimal debit = entries.Sum(e => e.VchDebit), credit = entries.Sum(e => e.VchCredit);
            if (debit != credit) return Fail("借贷不平衡：借方 " + debit + "，贷方 " + credit);
            var group = db.Query("select FGroupID from t_VoucherGroup where FName=@n", new SqlParameter("@n", VchGroup));
            if (group.Rows.Count == 0) return Fail("凭证字不存在：" + VchGroup);
            var period = db.Query("select FYear,FPeriod from t_PeriodDate where FStartDate<=@d and FEndDate>=@d", new SqlParameter("@d", date.Date));
            if (period.Rows.Count == 0) return Fail("凭证日期不在会计期间内：" + date.ToShortDateString());
            var accounts = new List<int>();
            foreach (var e in entries)
            {
                var acc = db.Query("select FAccountID from t_Account where FNumber=@n", new SqlParameter("@n", e.AcctID ?? ""));
                if (acc.Rows.Count == 0) return Fail("科目不存在：" + e.AcctID + "（" + e.VchExp + "）");
                accounts.Add(Convert.ToInt32(acc.Rows[0][0]));
            }
            int groupId = Convert.ToInt32(group.Rows[0][0]), year = Convert.ToInt32(period.Rows[0][0]), per = Convert.ToInt32(period.Rows[0][1]);
            var last = db.Query("select max(FNumber) from t_Voucher where FYear=@y and FPeriod=@p and FGroupID=@g",
                new SqlParameter("@y", year), new SqlParameter("@p", per), new SqlParameter("@g", groupId));
            int number = last.Rows.Count == 0 || last.Rows[0][0] == DBNull.Value ? 1 : Convert.ToInt32(last.Rows[0][0]) + 1;
            db.Pending.Add(new KeyValuePair<string, SqlParameter[]>(
                "insert into t_Voucher(FDate,FYear,FPeriod,FGroupID,FNumber,FAttachments,FPreparerID,FDebitTotal,FCreditTotal,FEntryCount) values(@d,@y,@p,@g,@n,@a,@u,@dt,@ct,@c)",
                new[] { new SqlParameter("@d", date.Date), new SqlParameter("@y", year), new SqlParameter("@p", per), new SqlParameter("@g", groupId),
                        new SqlParameter("@n", number), new SqlParameter("@a", VchAttachment), new SqlParameter("@u", db.UserID),
                        new SqlParameter("@dt", debit), new SqlParameter("@ct", credit), new SqlParameter("@c", entries.Count) }));
            for (int i = 0; i < entries.Count; i++)
            {
                var e = entries[i];
                db.Pending.Add(new KeyValuePair<string, SqlParameter[]>(
                    "insert into t_VoucherEntry(FVoucherID,FEntryID,FExplanation,FAccountID,FItemID,FCurrencyID,FDC,FAmount) select max(FVoucherID),@e,@x,@acc,@item,@cy,@dc,@amt from t_Voucher where FYear=@y and FPeriod=@p and FGroupID=@g and FNumber=@n",
                    new[] { new SqlParameter("@e", i), new SqlParameter("@x", e.VchExp ?? ""), new SqlParameter("@acc", accounts[i]), new SqlParameter("@item", e.ItemID ?? ""),
                            new SqlParameter("@cy", e.VchCyid ?? "RMB"), new SqlParameter("@dc", e.VchDebit != 0 ? 1 : 0), new SqlParameter("@amt", e.VchDebit != 0 ? e.VchDebit : e.VchCredit),
                            new SqlParameter("@y", year), new SqlParameter("@p", per), new SqlParameter("@g", groupId), new SqlParameter("@n", number) }));
            }
            return true;
        }

        private bool Fail(string s) { ErrDescription = s; return false; }
    }
}
