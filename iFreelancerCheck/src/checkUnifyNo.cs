namespace iFreelancerCheck
{
    /// <summary>
    /// 統一編號 (business number) 檢查: eight digits weighted 1,2,1,2,1,2,4,1; the digits of each
    /// product are added up and the total must be divisible by 5 (the Ministry of Finance's rule
    /// since 2023; the older rule asked for 10, so every older number still passes). When the
    /// seventh digit is 7 its product 28 may count as 1 or 0, so the total plus one may pass
    /// instead. 22099131 passes.
    /// </summary>
    public class checkUnifyNo
    {
        private static readonly int[] Weights = { 1, 2, 1, 2, 1, 2, 4, 1 };

        public bool UnifyNoCheck(string unifyNo)
        {
            if (unifyNo == null)
                return false;
            string no = unifyNo.Trim();
            if (no.Length != 8)
                return false;
            int sum = 0;
            for (int i = 0; i < 8; i++)
            {
                if (no[i] < '0' || no[i] > '9')
                    return false;
                int product = (no[i] - '0') * Weights[i];
                sum += product / 10 + product % 10;
            }
            return sum % 5 == 0 || (no[6] == '7' && (sum + 1) % 5 == 0);
        }
    }
}
