/*
 * Static helpers shared by the forms. Input helpers select a NumericUpDown's text, filter KeyPress
 * characters for numeric text boxes, and validate 15- or 18-character identity numbers. Decimal
 * helpers round, truncate or round up a numeric string to a given number of places. GetSpellCode
 * maps each character to an initial letter from its code page 936 bytes. GetBillCode and
 * GetContactCode join a type prefix, the community code of Main.CommunityID, the current date and
 * a four-digit serial continued from the newest matching row. The rest covers DES string
 * encryption, deletion, logging and date-range strings for queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace PropertyMS.DAL
{
    public class InitForm
    {
        /// <summary>
        /// 选中文本框内容
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        public static void SelectNum(object s, EventArgs e)
        {
            // Used as an event handler. The sender must be a NumericUpDown, or the cast throws
            // InvalidCastException.
            NumericUpDown a = (NumericUpDown)s;
            a.Select(0, a.Text.Length);//选中文本框内的所有数据
        }

        /// <summary>
        /// 身份证及合法性验证
        /// </summary>
        /// <param name="idNumber">身份证号</param>
        /// <returns>身份证是否合法</returns>
        public static bool CheckIDCard(string idNumber)
        {
            // Dispatches on length alone: 18 characters go to the checksum check, 15 to the
            // shorter format check, and anything else is rejected. A null argument throws here.
            if (idNumber.Length == 18)
            {
                bool check = CheckIDCard18(idNumber);
                return check;
            }
            else if (idNumber.Length == 15)
            {
                bool check = CheckIDCard15(idNumber);
                return check;
            }
            else
            {
                //不符合15位也不符合18位
                return false;
            }
        }

        /// <summary>
        /// 18位身份证验证
        /// </summary>
        /// <param name="idNumber"></param>
        /// <returns></returns>
        private static bool CheckIDCard18(string idNumber)
        {
            // The first 17 characters must parse as a long of at least 10^16, which rules out
            // non-digits and a leading zero. The whole string, with x or X replaced by 0, must
            // also parse, so the last character may be a digit or x/X. After that, the first two
            // characters must occur in the region list; entries there are separated by x, so only
            // a whole two-digit entry can match.
            long n = 0;
            if (long.TryParse(idNumber.Remove(17), out n) == false
                || n < Math.Pow(10, 16) || long.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                //输入数字不合法
                return false;
            }

            //创建省市地区
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            //验证地区方法
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                //省市地区错误
                return false;
            }

            //验证日期方法
            string birth = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            // Characters 6 to 13 are read as yyyyMMdd and become yyyy-MM-dd. The dash at index 6
            // is inserted before the one at index 4 so the first insertion does not shift the
            // second position. The result must parse as a real date under the current culture, so
            // a month of 13 fails.
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                //日期错误
                return false;
            }

            //计算身份证行验位
            string[] arrVarifyCode = "1,0,x,9,8,7,6,5,4,3,2".Split(',');// 创建对应数字的字符
            // Each of the first 17 digits is multiplied by the weight at its position, the sum is
            // reduced modulo 11, and the remainder indexes the check-code list. A remainder of 2
            // expects x; the last character is lower-cased before comparing, so X is accepted too.
            string[] Wi = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(',');
            //保存值
            char[] ai = idNumber.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(Wi[i]) * int.Parse(ai[i].ToString());
            }
            int doundNumber = -1;
            // The remainder is always 0 to 10, a valid index into the 11 check codes.
            Math.DivRem(sum, 11, out doundNumber);
            if (arrVarifyCode[doundNumber] != idNumber.Substring(17, 1).ToLower())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 15位验证有效性
        /// </summary>
        /// <param name="idNumber"></param>
        /// <returns></returns>
        private static bool CheckIDCard15(string idNumber)
        {
            long n = 0;
            // The 15-character form must be all digits with no leading zero, at least 10^14. It
            // has no check digit, so only the region (checked as in the 18-character form) and the
            // date are verified.
            if (long.TryParse(idNumber, out n) == false || n < Math.Pow(10, 14))
            {
                //输入数字不不合法
                return false;
            }

            //创建省市地区
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            //验证地区方法
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                //省市地区错误
                return false;
            }

            //验证日期方法
            string birth = idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            // Characters 6 to 11 are yyMMdd, turned into yy-MM-dd by inserting at index 4 before
            // index 2. DateTime.TryParse then picks the century for the two-digit year from the
            // current culture's calendar.
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                //日期错误
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置小数位数
        /// </summary>
        /// <param name="SValue"></param>
        /// <param name="PointNumber"></param>
        /// <param name="PointType"></param>
        /// <returns></returns>
        public static decimal SetDecimalPointNew(string SValue, int PointNumber, int PointType)
        {
            // PointType selects the mode: 1 rounds half away from zero, 2 truncates, 3 rounds up,
            // and any other value falls back to rounding. An empty string yields 0 without
            // parsing.
            if (SValue != "")
            {
                decimal NewV;
                if (PointType == 1)
                {
                    NewV = SetDecimalPointRound(SValue, PointNumber);
                }
                else if (PointType == 2)
                {
                    NewV = SetDecimalPointDele(SValue, PointNumber);
                }
                else if (PointType == 3)
                {
                    NewV = SetDecimalPointAdd(SValue, PointNumber);
                }
                else
                {
                    NewV = SetDecimalPointRound(SValue, PointNumber);
                }
                return NewV;
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 保留小数点后指定位数四舍五入
        /// </summary>
        /// <param name="SValue">传入数据</param>
        /// <param name="ValuePoint">保留几位小数点</param>
        /// <returns>返回数据</returns>
        public static decimal SetDecimalPointRound(string SValue, int ValuePoint)
        {
            if (SValue != "")
            {
                decimal result;
                result = 0;
                // AwayFromZero pushes midpoints outward, so 2.345 to 2 places gives 2.35 and
                // -2.345 gives -2.35, unlike the banker's rounding Decimal.Round uses by default.
                // Surrounding spaces are trimmed, and non-numeric text throws FormatException.
                result = Decimal.Round(Convert.ToDecimal(SValue.Trim().ToString()), ValuePoint, MidpointRounding.AwayFromZero);
                return result;
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 保留小数点后指定位数直接删除
        /// </summary>
        /// <param name="SValue">传入数据</param>
        /// <param name="ValuePoint">保留几位小数点</param>
        /// <returns>返回数据</returns>
        public static decimal SetDecimalPointDele(string SValue, int ValuePoint)
        {
            if (SValue != "")
            {
                string tmpStr = SValue.ToString();//记录初始值
                // Truncation works on the text. With the dot at index l_Point, keeping the first
                // l_Point + ValuePoint + 1 characters leaves ValuePoint decimals, so 12.3456 with
                // 2 places keeps 12.34. With 0 places the cut falls on the dot itself, giving 12.
                int l_Point = tmpStr.IndexOf(".");
                if (l_Point == -1 || tmpStr.Length < l_Point + ValuePoint + 1)//没有小数点或者没有这么多小数点
                {
                    tmpStr = String.Format("{0:F" + ValuePoint + "}", SValue);
                }
                else
                {
                    int if_Point = l_Point;
                    if (ValuePoint != 0) if_Point = l_Point + ValuePoint + 1;
                    tmpStr = tmpStr.Substring(0, if_Point);
                }
                return decimal.Parse(tmpStr);
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 保留小数位数传入数据大于某小数位的数是，向后添加一位
        /// </summary>
        /// <param name="SValue">传入数据</param>
        /// <param name="ValuePoint">保留小数点位数</param>
        /// <returns></returns>
        public static decimal SetDecimalPointAdd(string SValue, int ValuePoint)
        {
            if (SValue != "")
            {
                // Keeps the untouched number so it can be compared with the truncated value below.
                decimal InitValue = Convert.ToDecimal(SValue);
                string tmpStr = SValue.ToString();//记录初始值
                int l_Point = tmpStr.IndexOf(".");
                // Produces the candidate with the same text truncation as SetDecimalPointDele.
                if (l_Point == -1 || tmpStr.Length < l_Point + ValuePoint + 1)//没有小数点或者没有这么多小数点
                {
                    tmpStr = String.Format("{0:F" + ValuePoint + "}", SValue);
                }
                else
                {
                    int if_Point = l_Point;
                    if (ValuePoint != 0) if_Point = l_Point + ValuePoint + 1;
                    tmpStr = tmpStr.Substring(0, if_Point);
                }
                decimal NewValue = decimal.Parse(tmpStr);
                // Only a value that lost digits is bumped, so an input already exact at that
                // precision comes back unchanged. For negatives, truncation moves toward zero and
                // makes the value larger, so no bump happens: -1.239 with 2 places returns -1.23.
                if (InitValue > NewValue)
                {
                    string n = NewValue.ToString();
                    int o = n.IndexOf(".");
                    int p = n.Length;
                    if (o != -1)
                    {
                        // K is the number of decimals in the truncated value. Multiplying by 10 K
                        // times, adding 1 and dividing back adds one unit in the last kept place:
                        // 1.231 with 2 places goes 1.23, 123, 124, 1.24. With no decimal point, as
                        // for 5.7 with 0 places, 1 is added to the whole number, giving 6.
                        int K = n.Substring(o + 1, p - o - 1).Length;
                        for (int i = 0; i < K; i++)
                        {
                            NewValue = NewValue * 10;
                        }
                        NewValue = NewValue + 1;

                        for (int N = 0; N < K; N++)
                        {
                            NewValue = NewValue / 10;
                        }
                    }
                    else
                    {
                        NewValue = NewValue + 1;
                    }
                    return NewValue;
                }
                else
                {
                    return NewValue;
                }
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 获取首字母
        /// </summary>
        /// <param name="CnStr"></param>
        /// <returns></returns>
        public static string GetSpellCode(string CnStr)
        {
            //返回首字母
            string strTemp = "";

            int iLen = CnStr.Length;
            int i = 0;
            for (i = 0; i <= iLen - 1; i++)
            {
                // Appends one letter per input character, so the result is as long as the input;
                // characters with no mapped letter contribute ?.
                strTemp += GetCharSpellCode(CnStr.Substring(i, 1));
            }
            return strTemp;
        }

        private static string GetCharSpellCode(string CnChar)
        {
            long iCnChar;

            // Code page 936 gives one byte for ASCII characters, which come back upper-cased, and
            // two bytes for Chinese characters.
            byte[] ZW = System.Text.Encoding.GetEncoding(936).GetBytes(CnChar);
            //如果是字母，则直接返回
            if (ZW.Length == 1)
            {
                return CnChar.ToUpper();
            }
            else
            {
                //获取字节
                int i1 = (short)(ZW[0]);
                int i2 = (short)(ZW[1]);
                // The two bytes form one number, high byte times 256 plus low byte, which is then
                // looked up in ascending, non-overlapping ranges.
                iCnChar = i1 * 256 + i2;
            }
            //GBK区间号
            if (iCnChar >= 45217 && iCnChar <= 45252)
            {
                return "A";
            }
            else if (iCnChar >= 45253 && iCnChar <= 45760)
            {
                return "B";
            }
            else if (iCnChar >= 45761 && iCnChar <= 46317)
            {
                return "C";
            }
            else if (iCnChar >= 46318 && iCnChar <= 46825)
            {
                return "D";
            }
            else if (iCnChar >= 46826 && iCnChar <= 47009)
            {
                return "E";
            }
            else if (iCnChar >= 47010 && iCnChar <= 47296)
            {
                return "F";
            }
            else if (iCnChar >= 47297 && iCnChar <= 47613)
            {
                return "G";
            }
            else if (iCnChar >= 47614 && iCnChar <= 48118)
            {
                return "H";
            }
            else if (iCnChar >= 48119 && iCnChar <= 49061)
            {
                return "J";
            }
            else if (iCnChar >= 49062 && iCnChar <= 49323)
            {
                return "K";
            }
            else if (iCnChar >= 49324 && iCnChar <= 49895)
            {
                return "L";
            }
            else if (iCnChar >= 49896 && iCnChar <= 50370)
            {
                return "M";
            }
            else if (iCnChar >= 50371 && iCnChar <= 50613)
            {
                return "N";
            }
            else if (iCnChar >= 50614 && iCnChar <= 50621)
            {
                return "O";
            }
            else if (iCnChar >= 50622 && iCnChar <= 50905)
            {
                return "P";
            }
            else if (iCnChar >= 50906 && iCnChar <= 51386)
            {
                return "Q";
            }
            else if (iCnChar >= 51387 && iCnChar <= 51445)
            {
                return "R";
            }
            else if (iCnChar >= 51446 && iCnChar <= 52217)
            {
                return "S";
            }
            else if (iCnChar >= 52218 && iCnChar <= 52697)
            {
                return "T";
            }
            else if (iCnChar >= 52698 && iCnChar <= 52979)
            {
                return "W";
            }
            else if (iCnChar >= 52980 && iCnChar <= 53688)
            {
                return "X";
            }
            else if (iCnChar >= 53689 && iCnChar <= 54480)
            {
                return "Y";
            }
            else if (iCnChar >= 54481 && iCnChar <= 55289)
            {
                // No range returns I, U or V. Any code below 45217 or above 55289, or in no range,
                // yields ?.
                return "Z";
            }
            else
                return ("?");
        }

        /// <summary>
        /// 判断是否为数字，可用于Keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool CheckPoint(object sender, KeyPressEventArgs e)
        {
            // A return of true means the key should be rejected, for instance by setting
            // e.Handled. The sender must be a TextBox, because the later checks cast it.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46 && e.KeyChar != 45)
            {
                //48--57为数字键0-9的keyval值不能删除键keyval为8的键不能键入为.的也不能输入- 
                return true;
            }
            // Minus is accepted only into an empty box, so it can only be the first character
            // typed.
            if (e.KeyChar == 45)
            {
                if ((sender as TextBox).Text != "")
                    return true;
            }
            if (e.KeyChar == 46 && ((TextBox)sender).Text.IndexOf('.') != -1)//这个是如果键入的是.并且文本框里出现.不能继续输入.
            {
                return true;
            }
            if (e.KeyChar == 46 && ((TextBox)sender).Text == "")//这个是如果键入第一个是.则不给输入
            {
                return true;
            }
            if (e.KeyChar != 46 && e.KeyChar != 8 && ((TextBox)sender).Text == "0")//这个是文本框只能输入一个0，解决015的问题
            {
                return true;
            }
            if (((TextBox)sender).Text == "-" && e.KeyChar == 46)//这个是如果-后输入.,不让输入
            {
                return true;
            }
            return false;
        }

        #region 密码操作方法

        /// <summary>
        /// DES 初始化向量
        /// </summary>
        static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="encryptString"></param>
        /// <param name="encryptKey"></param>
        /// <returns></returns>
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // Only the first eight characters of the key are used, and they must encode to
                // exactly eight UTF-8 bytes for DES. A key shorter than eight characters throws at
                // Substring.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                // Encryption and decryption both use the same Keys array as initialization vector.
                // Text encrypted here therefore only decrypts with that same array and the same
                // first eight key characters.
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // Any exception returns the input string unchanged, so the result is not always
                // Base64.
                return encryptString;
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="decryptKey"></param>
        /// <returns></returns>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // The input must be Base64 produced by EncryptDES with the same key. Invalid
                // Base64 or a wrong key can make FromBase64String or FlushFinalBlock throw, and
                // the catch then returns the input unchanged.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }

        #endregion

        /// <summary>
        /// 打开公司网址
        /// </summary>
        public static void OpenCompanyUrl(string Url)
        {
            // The string goes to Process.Start as is, and the system decides how to open it.
            System.Diagnostics.Process.Start(Url);
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted literal; null becomes an
            // empty string. Callers still add the surrounding quotes themselves.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 单据生成方法

        /// <summary>
        /// 生成单据号方式（备忘录210）
        /// </summary>
        /// <param name="BillType"></param>
        /// <param name="BillMode"></param>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="SortFieldName"></param>
        /// <returns></returns>
        public static string GetBillCode(string BillType, string BillMode, string TableName, string FieldName, string SortFieldName)
        {
            //获取单据类型
            string BillCode = BillType;
            // The code is BillType, the community code, the two-digit year, zero-padded month and
            // day, BillMode and a four-digit serial. Month 3 becomes 03 and day 7 becomes 07.
            string Year = DateTime.Now.Year.ToString();
            string Month = DateTime.Now.Month.ToString();
            string Day = DateTime.Now.Day.ToString();

            //编码分配方式：单据类型+区号+日期(年月日)+单据方式+0000(四位流水)
            //固定区+单据类型代码
            //获取小区区号
            BillCode += GetCommunityCode();
            //获取当前年份后两位
            BillCode += Year.Substring(Year.Length - 2, 2);
            //获取有效的月
            if (Month.Length == 1)
            {
                Month = "0" + Month;
            }
            BillCode += Month;
            if (Day.Length == 1)
            {
                Day = "0" + Day;
            }
            //获取有效的日
            BillCode += Day;
            //流水操作
            string LastYYYYMMDD = GetLastBillNum(BillCode, TableName, FieldName, SortFieldName);
            //拼单据
            BillCode = BillCode + BillMode + LastYYYYMMDD;
            // The serial lookup searches with the prefix before BillMode is added, so codes with
            // different modes for the same day and community share one serial sequence.
            return BillCode;
        }

        /// <summary>
        /// 获取上次使用的日期后的0000流水号
        /// </summary>
        /// <param name="BillCode"></param>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="SortFieldName"></param>
        /// <returns></returns>
        private static string GetLastBillNum(string BillCode, string TableName, string FieldName, string SortFieldName)
        {
            // Stays 0001 when no stored code contains the prefix.
            string YYYY0000 = "0001";

            // Takes this community's row whose code contains the prefix and comes first when
            // ordered by SortFieldName descending; the serial continues from whatever code that
            // row holds.
            DataTable dt = SQLHelper.GetDatatable("select Top 1 " + FieldName + " from " + TableName + " where Community_ID=" + Main.CommunityID + " and " + FieldName + " Like '%" + EscapeSql(BillCode) + "%' order by " + SortFieldName + " Desc");
            if (dt.Rows.Count > 0)
            {
                // The serial is the stored code's last four characters plus one, so ...0041 gives
                // 42. A stored value shorter than four characters, or with non-digits there,
                // throws. After 9999 the result becomes the five-digit 10000.
                int i = Convert.ToInt32(dt.Rows[0][0].ToString().Substring(dt.Rows[0][0].ToString().Length - 4, 4)) + 1;
                // Pads to four digits, so 5 becomes 0005 and 42 becomes 0042.
                if (i < 10)
                {
                    YYYY0000 = "000" + i.ToString();
                }
                else if (i < 100)
                {
                    YYYY0000 = "00" + i.ToString();
                }
                else if (i < 1000)
                {
                    YYYY0000 = "0" + i.ToString();
                }
                else
                {
                    YYYY0000 = i.ToString();
                }
            }
            return YYYY0000;
        }

        /// <summary>
        /// 获取小区代码
        /// </summary>
        /// <returns></returns>
        private static string GetCommunityCode()
        {
            // Reads the code of Main.CommunityID. With no matching row the fixed AAAA is used, so
            // a bill number is still built.
            DataTable dt = SQLHelper.GetDatatable("select Community_Code from E_Basic_Info_Community where Community_ID=" + Main.CommunityID + "");
            if (dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            else
                return "AAAA";
        }

        #endregion

        /// <summary>
        /// 作废单据
        /// </summary>
        /// <returns>成功返回1，失败返回-1</returns>
        public static int DeleteBillItem(string TableName, string FieldName, string FieldValue)
        {
            //结果返回值
            int Result = 0;
            //SQL语句拼写
            string SqlStr = "delete from " + TableName + " where " + FieldName + "='" + EscapeSql(FieldValue) + "'";
            //执行事务
            Result = SQLHelper.Getcmd(SqlStr);
            // Returns SQLHelper.Getcmd's result unchanged. Every row whose FieldName equals the
            // quoted FieldValue is removed, not just one.
            return Result;
        }

        /// <summary>
        /// 作废主表单据
        /// </summary>
        /// <returns>成功返回1，失败返回-1</returns>
        public static int DeleteBill(string TableName, string FieldName, string FieldValue)
        {
            //结果返回值
            int Result = 0;
            //SQL语句拼写

            string SqlStr = "delete from " + TableName + " where " + FieldName + "='" + EscapeSql(FieldValue) + "'";
            //执行事务

            Result = SQLHelper.Getcmd(SqlStr);

            // Runs the same statement as DeleteBillItem.
            return Result;
        }

        /// <summary>
        /// 记录用户操作日志
        /// </summary>
        /// <param name="PageName">页面名称</param>
        /// <param name="ButtonName">按钮名称</param>
        public static void AddLog(string PageName, string ButtonName)
        {
            string Sqlstr = "";
            //日志表E_Basic_Log
            Sqlstr = "insert into E_Basic_Log(Community_ID,Log_UserName,Log_Date,Log_Page,Log_Button) values(" + Main.CommunityID + ",'" + EscapeSql(Convert.ToString(Main.UserName)) + "',CONVERT(varchar(100), GETDATE(), 120),'" + EscapeSql(PageName) + "','" + EscapeSql(ButtonName) + "')";
            // Log_Date comes from the database server's clock, stored as text in style 120, which
            // is yyyy-mm-dd hh:mi:ss.
            SQLHelper.Getcmd(Sqlstr);
        }

        #region 共用方法
        /// <summary>
        /// 单据编号生成
        /// </summary>
        /// <returns>成功返回生整个的单据编号，失败返回0</returns>
        public static string GetContactCode(string BillType, string BillMode, string TableName, string FieldName, string SortFieldName)
        {
            //获取单据类型
            string BillCode = BillType;
            // Monthly variant of GetBillCode: the prefix ends at the zero-padded month, with no
            // day, so serials continue through the whole month.
            string Year = DateTime.Now.Year.ToString();
            string Month = DateTime.Now.Month.ToString();


            //编码分配方式：单据类型+区号+日期(年月)+单据方式+0000(四位流水)
            //固定区+单据类型代码
            //获取小区区号
            BillCode += GetCommunityCode();
            //获取当前年份后两位
            BillCode += Year.Substring(Year.Length - 2, 2);
            //获取有效的月
            if (Month.Length == 1)
            {
                Month = "0" + Month;
            }
            BillCode += Month;
            //流水操作
            string LastYYYYMMDD = GetLastCodeNum(BillCode, TableName, FieldName, SortFieldName);
            //拼单据
            BillCode = BillCode + BillMode + LastYYYYMMDD;
            return BillCode;
        }

        /// <summary>
        /// 获取上次单据的后的0000流水号
        /// </summary>
        /// <param name="BillCode"></param>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="SortFieldName"></param>
        /// <returns></returns>
        private static string GetLastCodeNum(string BillCode, string TableName, string FieldName, string SortFieldName)
        {
            string YYYY0000 = "0001";

            // Unlike GetLastBillNum, this orders by the code field itself, so the largest matching
            // code supplies the serial.
            DataTable dt = SQLHelper.GetDatatable("select Top 1 " + FieldName + " from " + TableName + " where Community_ID=" + Main.CommunityID + " and " + FieldName + " Like '%" + EscapeSql(BillCode) + "%' order by " + FieldName + " Desc");
            if (dt.Rows.Count > 0)
            {
                // Same arithmetic as GetLastBillNum: the last four characters plus one,
                // zero-padded to four digits.
                int i = Convert.ToInt32(dt.Rows[0][0].ToString().Substring(dt.Rows[0][0].ToString().Length - 4, 4)) + 1;
                if (i < 10)
                {
                    YYYY0000 = "000" + i.ToString();
                }
                else if (i < 100)
                {
                    YYYY0000 = "00" + i.ToString();
                }
                else if (i < 1000)
                {
                    YYYY0000 = "0" + i.ToString();
                }
                else
                {
                    YYYY0000 = i.ToString();
                }
            }
            return YYYY0000;
        }

        /// <summary>
        /// 输入框日期查询转换，查询起始日期转换
        /// </summary>
        /// <param name="DateStr">时间类型的日期</param>
        /// <returns>用于查询的数据库格式日期字符串</returns>
        public static string FormatSDateStr(DateTime DateStr)
        {
            string strTime = "";
            strTime += DateStr.Year.ToString();
            strTime += "-";
            strTime += DateStr.Month.ToString();
            strTime += "-";
            strTime += DateStr.Day.ToString();
            // Month and day are written without zero padding, so month 3 and day 7 give ...-3-7
            // 00:00:00.000 as the start of a day range.
            strTime += " 00:00:00.000";
            return strTime;
        }

        /// <summary>
        /// 输入框日期查询转换，查询结束日期转换
        /// </summary>
        /// <param name="DateStr">时间类型的日期</param>
        /// <returns>用于查询的数据库格式日期字符串</returns>
        public static string FormatEDateStr(DateTime DateStr)
        {
            string strTime = "";
            strTime += DateStr.Year.ToString();
            strTime += "-";
            strTime += DateStr.Month.ToString();
            strTime += "-";
            strTime += DateStr.Day.ToString();
            // Ends the day at 23:59:59.000 and pairs with FormatSDateStr to bound a single-day
            // range.
            strTime += " 23:59:59.000";
            return strTime;
        }

        /// <summary>
        /// 转换成月初日期
        /// </summary>
        /// <param name="DateStr"></param>
        /// <returns></returns>
        public static string FormatSMonthStr(DateTime DateStr)
        {
            string strMonth = "";
            strMonth += DateStr.Year.ToString();
            strMonth += "-";
            strMonth += DateStr.Month.ToString();
            strMonth += "-";
            // Always day 01 of the given month, at midnight.
            strMonth += "01";
            strMonth += " 00:00:00.000";
            return strMonth;
        }

        /// <summary>
        /// 转换成月末日期
        /// </summary>
        /// <param name="DateStr"></param>
        /// <returns></returns>
        public static string FormatEMonthStr(DateTime DateStr)
        {
            string strMonth = "";
            strMonth += DateStr.Year.ToString();
            strMonth += "-";
            strMonth += DateStr.Month.ToString();
            strMonth += "-";
            // DaysInMonth supplies the last day, so February yields 29 in leap years and 28
            // otherwise.
            strMonth += DateTime.DaysInMonth(DateStr.Year, DateStr.Month).ToString();
            strMonth += " 23:59:59.000";
            return strMonth;
        }

        #endregion
    }
}
