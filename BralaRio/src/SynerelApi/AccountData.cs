using System.Collections.Generic;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// A page request of one of the /v1/payments/.../records lists and its reply: start and limit
    /// go out; total, remainValue and records come back and are copied into the caller's object.
    /// records starts empty, so a first page without records is a reply (the empty-list hint), not an error.
    /// </summary>
    public class AccountPageRequest<TRecord>
    {
        public int start;
        public int limit;
        public int total;
        public int remainValue;
        public List<TRecord> records = new List<TRecord>();

        public AccountPageRequest() { }
        public AccountPageRequest(int start, int limit)
        {
            this.start = start;
            this.limit = limit;
        }

        /// <summary>
        /// True once this page reaches the end of the total. The caller clears records before
        /// asking for the next page, so records holds this page only.
        /// </summary>
        public bool HasQueryAll
        {
            get { return records != null && start + records.Count >= total; }
        }
    }

    /// <summary>
    /// /v1/payments/study-beans/records.
    /// </summary>
    public class AccountDoudouDataRequestParam : AccountPageRequest<AccountDoudourecords>
    {
        public AccountDoudouDataRequestParam() { }
        public AccountDoudouDataRequestParam(int start, int limit) : base(start, limit) { }
    }

    public class AccountDoudourecords
    {
        public string remark;
        public long time;
        public int amount;
    }

    /// <summary>
    /// /v1/payments/credits/records.
    /// </summary>
    public class AccountCreditDataRequestParam : AccountPageRequest<AccountCreditrecords>
    {
        public AccountCreditDataRequestParam() { }
        public AccountCreditDataRequestParam(int start, int limit) : base(start, limit) { }
    }

    public class AccountCreditrecords
    {
        public string remark;
        public long time;
        public int credit;
    }

    /// <summary>
    /// /v1/payments/fees/records.
    /// </summary>
    public class AccountFeesDataRequestParam : AccountPageRequest<AccountFeesrecords>
    {
        public AccountFeesDataRequestParam() { }
        public AccountFeesDataRequestParam(int start, int limit) : base(start, limit) { }
    }

    public class AccountFeesrecords
    {
        public string remark;
        public long time;
        public int amount;
    }

    /// <summary>
    /// /v1/payments/periods/records: lesson hours, with the hours left per standard package level
    /// and the other hours.
    /// </summary>
    public class AccountClasstDataRequestParam : AccountPageRequest<AccountClassrecords>
    {
        public int otherRemainPeriod;
        public List<StandardClassPackage> standardClassPackagePeriod = new List<StandardClassPackage>();

        public AccountClasstDataRequestParam() { }
        public AccountClasstDataRequestParam(int start, int limit) : base(start, limit) { }
    }

    public class AccountClassrecords
    {
        public string remark;
        public long time;
        public int amount;
    }

    /// <summary>
    /// Hours left of one standard package level (1 to 3).
    /// </summary>
    public class StandardClassPackage
    {
        public int level;
        public int remainValue;
    }

    /// <summary>
    /// One standard package level in /v1/payments/assets-brief and /v1/students/{id}/free-periods:
    /// the hours available (value) and those already booked (freezeValue).
    /// </summary>
    public class standardClassPackagePeriod
    {
        public int level;
        public int value;
        public int freezeValue;
    }

    /// <summary>
    /// Hours bound to one teacher.
    /// </summary>
    public class BoundPeriod
    {
        public string teacherId;
        public int value;
    }

    /// <summary>
    /// /v1/students/{id}/free-periods: the hours a student can still spend.
    /// </summary>
    public class FreeClassBalance
    {
        public List<BoundPeriod> boundPeriod;
        public List<standardClassPackagePeriod> standardClassPackagePeriod;
    }

    /// <summary>
    /// /v1/payments/assets-brief read for the lesson-hour card.
    /// </summary>
    public class PaymentsAssetsBrief
    {
        public List<standardClassPackagePeriod> standardClassPackagePeriod;
        public int otherRemainPeriod;
        public int freezeOtherRemainPeriod;
    }

    /// <summary>
    /// The same reply read through GetAssetBrief.
    /// </summary>
    public class AssetBrief : PaymentsAssetsBrief
    {
    }
}
