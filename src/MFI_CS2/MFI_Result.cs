/*
 * Keeps one result's numeric fields, copies AA values in from an MFI_Calcu, and reads organ XY
 * data through the DataList in Org_Data. Org_Data must be assigned before GetOrgData_At or
 * CountOrgData is called, since both forward to it.
 */
using System.Collections.Generic;
using System.Linq;

namespace MFI_CS2
{
    //MFI結果処理クラス//
    internal class MFI_Result
    {
        //Prop 
        public DataList Org_Data { get; set; }

        //AA挿入リスト
        private List<double> m_aa = new List<double>();

        //コンストラクタ//
        public MFI_Result()
        {
        }

        public int Ma { get; set; }
        public int Pattern { get; set; }
        public string LocationName { get; set; }

        public double Xcc { get; set; }
        public double Ycc { get; set; }
        /// <summary>生化学欠損度</summary>
        public double Cn { get; set; }

        /// <summary> 組織名後用XYデータの取得 </summary>
        public XYData GetOrgData_At(int index)
        {
            return Org_Data.GetOrgXY_At(index);
        }

        /// <summary> 組織名用XYデータの個数取得 </summary>
        public int CountOrgData()
        {
            return Org_Data.Count_OrgXY();
        }

        /// <summary> AAの挿入 </summary>
        public void Copy_aa(MFI_Calcu cal)
        {
            int cnt = cal.Count_Aa();

            // Values are appended, not replaced, so two calls with a calculator holding 3 values
            // leave Count_AA at 6.
            for (int i = 0; cnt > i; ++i)
            {
                this.m_aa.Add(cal.getAa_At(i));
            }
        }

        /// <summary> AAの個数取得 </summary>
        public int Count_AA()
        {
            return this.m_aa.Count();
        }

        /// <summary> aaリストの要素取得 </summary>
        public double GetAA_At(int index)
        {
            // The index must lie in 0 to Count_AA()-1, or the list throws
            // ArgumentOutOfRangeException.
            return this.m_aa[index];
        }
    }
}
