namespace iFreelancerCheck
{
    /// <summary>
    /// 身分證字號檢查: one letter (the issuing area), 1 or 2 (male/female) and eight digits, the last
    /// a check digit. The letter counts as its two-digit area code (A=10 ... Z=33); the weighted sum
    /// of tens digit x1, units digit x9, the eight following digits x8..x1 and the check digit x1
    /// must be a multiple of 10. A123456789 passes.
    /// </summary>
    public class checkIdentifyNo
    {
        private const string AreaLetters = "ABCDEFGHJKLMNPQRSTUVXYWZIO";

        public bool IdentifyCheck(string identifyNo)
        {
            if (identifyNo == null)
                return false;
            string id = identifyNo.Trim().ToUpper();
            if (id.Length != 10 || (id[1] != '1' && id[1] != '2'))
                return false;
            int area = AreaLetters.IndexOf(id[0]);
            if (area < 0)
                return false;
            // The letters in the order above stand for 10, 11, ... 35.
            area += 10;
            int sum = area / 10 + (area % 10) * 9;
            for (int i = 1; i < 10; i++)
            {
                if (id[i] < '0' || id[i] > '9')
                    return false;
                int weight = i < 9 ? 9 - i : 1;
                sum += (id[i] - '0') * weight;
            }
            return sum % 10 == 0;
        }
    }
}
