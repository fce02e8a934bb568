/*
 * Holds the point lists used for fitting and drawing. GraphList is a plain list wrapper for
 * GraphXY values. DataList keeps XYData points and prepares them. Sorting orders them by X.
 * PI_Check returns 1 or 2 by comparing how evenly the X values are spaced in linear terms and in
 * logarithmic terms. Equlized_YA fills My_Xa and My_Ya for that choice with evenly spaced X values
 * and interpolated Y values. The methods take the point count n from the caller and compare each
 * point with its neighbours in list order, which Sorting makes ascending in X.
 */
using System.Linq;

namespace MFI_CS2
{
    class GraphList
    {
        private System.Collections.Generic.List<GraphXY> GraphXY =
                                new System.Collections.Generic.List<GraphXY>();

        // (1) 構造体 GraphXY 配列に入れようとするデータを追加
        public void add_GraphXY(GraphXY dat)
        {
            GraphXY.Add(dat);
        }

        // (2) 指定した添え字番号の位置の GraphXYデータを変更
        public void setGraphXY_At(int index, GraphXY d)
        {
            GraphXY[index] = d;
        }

        // (3) 指定した添え字番号の位置の GraphXYデータの取得
        public GraphXY getGraphXY_At(int index)
        {
            return (GraphXY[index]);
        }

        // (4) CList<xyData> 内の GraphXYをクリアー
        public void removeGraphXY_AllData()
        {
            // Count() is the LINQ extension, and RemoveRange(0, n) removes every element, leaving
            // an empty list.
            int n = GraphXY.Count();
            GraphXY.RemoveRange(0, n);
        }
        public int Count_GraphXY()
        {
            return GraphXY.Count;
        }
    }

    // ---------------------------------------
    class DataList
    {
        private System.Collections.Generic.List<XYData> OrgXY =
                                            new System.Collections.Generic.List<XYData>();

        public DataList Clone()
        {
            DataList t = new DataList();
            // XYData elements have assignable members, so it is a reference type. The clone
            // therefore gets a new list that shares the same point objects, and later writes to
            // My_Xa or My_Ya show up in both lists.
            t.OrgXY.AddRange(OrgXY.ToArray());
            return t;
        }

        // (1) OrgXY[]配列にデータを追加する
        public void Add_OrgXY(XYData dat)
        {
            OrgXY.Add(dat);
        }

        // (2) OrgXY[]配列のデータ数を求める
        public int Count_OrgXY()
        {
            return OrgXY.Count;
        }

        // (3) OrgXYにある指定された添字のデータを変更
        public void InsertOrgXY_At(int index, XYData d)
        {
            // Replaces the element in place instead of inserting. The index must already exist.
            OrgXY[index] = d;
        }

        // (4) OrgXYにある指定された添字のデータを入手
        public XYData GetOrgXY_At(int index)
        {
            return OrgXY[index];
        }

        // (5) OrgXYにある指定された添字のデータを削除
        public void RemoveOrgXY_At(int index)
        {
            OrgXY.RemoveAt(index);
        }

        // (6) OrgXYにある全てのデータを削除
        public void RemoveOrgXY_All()
        {
            int n = OrgXY.Count();
            OrgXY.RemoveRange(0, n);
        }

        // (7) X値昇順ソーティング
        public void Sorting()
        {
            bool fienish;

            // Runs a bubble sort. Each pass makes Count - 1 neighbour comparisons and passes
            // repeat until one makes no swap. With X values 3, 1, 2, the first pass gives 1, 2, 3
            // and the second pass ends the loop. An empty or one-item list leaves n at or below 0,
            // so the loop finishes at once.
            int n = OrgXY.Count - 1;
            do
            {
                fienish = true;
                for (int x = 0; x < n; x++)
                {
                    // The strict comparison keeps points with equal X in their order. Only My_X
                    // and My_Y are swapped, so My_Xa and My_Ya stay with their positions.
                    if (OrgXY[x].My_X > OrgXY[x + 1].My_X)
                    {
                        double tx = OrgXY[x + 1].My_X;
                        double ty = OrgXY[x + 1].My_Y;
                        OrgXY[x + 1].My_X = OrgXY[x].My_X;
                        OrgXY[x + 1].My_Y = OrgXY[x].My_Y;
                        OrgXY[x].My_X = tx;
                        OrgXY[x].My_Y = ty;
                        fienish = false;
                    }
                }
            } while (!fienish);
        }

        // (8) 判別式
        public int PI_Check(int n)
        {
            int flag = 0;

            // With two points the standard deviations below would divide by n - 2 = 0, so only the
            // first two ratios are used. For example, X values 1 and 25 give Ra = 25, which
            // returns 2. At least two points must exist.
            if (n <= 2)
            {
                /* 補間データ数が2以下の場合 */
                double Ra = (OrgXY[1].My_X) / (OrgXY[0].My_X);
                double Ry = (OrgXY[1].My_Y) / (OrgXY[0].My_Y);
                if (Ra >= 20.0 || Ry >= 20.0)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }

            double Sd1 = Sd_Normal(n);
            double Sd2 = Sd_Log(n);

            // A tie chooses 1, the linear spacing.
            if (Sd1 <= Sd2)
            {
                flag = 1;
            }
            else
            {
                flag = 2;
            }
            return flag;
        }

        // (9) Sd_Normal
        private double Sd_Normal(int n)
        {
            System.Collections.Generic.List<double> Dx =
                new System.Collections.Generic.List<double>();
            double SDx = 0;

            // Dx holds the n - 1 gaps between neighbouring X values, and the result is their
            // sample standard deviation. X values 1, 2, 4, 7 give gaps 1, 2, 3 with mean 2, so the
            // result is sqrt(2 / 2) = 1.
            for (int i = 0; i < (n - 1); i++)
            {
                double Xa = OrgXY[i + 1].My_X;
                double Xb = OrgXY[i].My_X;
                Dx.Insert(i, Xa - Xb);
                SDx += Dx[i];
            }
            double Dxm = SDx / (n - 1);

            double Ssd = 0.0;
            for (int j = 0; j < (n - 1); j++)
            {
                Ssd += System.Math.Pow((Dx[j] - Dxm), 2.0);
            }
            return System.Math.Sqrt(Ssd / (n - 2));
        }

        // (10) Sd_Log
        private double Sd_Log(int n)
        {
            System.Collections.Generic.List<double> Dlx =
                new System.Collections.Generic.List<double>();
            double SDlx = 0.0;
            for (int i = 0; i < (n - 1); i++)
            {
                double Xa = OrgXY[i + 1].My_X;
                double Xb = OrgXY[i].My_X;
                // Uses the base-10 log of each neighbour ratio, so the X values must be nonzero
                // with the same sign. X values 1, 10, 100 give logs 1 and 1, so the spread is 0.
                Dlx.Insert(i, System.Math.Log10(Xa / Xb));
                SDlx += Dlx[i];
            }
            double Dlxm = SDlx / (n - 1);

            double LSum = 0.0;
            for (int j = 0; j < (n - 1); j++)
            {
                LSum += System.Math.Pow(Dlx[j] - Dlxm, 2.0);
            }
            return System.Math.Sqrt(LSum / (n - 2));
        }


        // (11) 等間隔化処理
        public void Equlized_YA(int n, int p1)
        {
            double sdx = 0.0;
            if (p1 == 1)
            {
                sdx = Sd_Normal(n);
            }
            else if (p1 == 2)
            {
                sdx = Sd_Log(n);
            }

            // The threshold is 1% of the first gap. If the spread is no larger than that, the
            // points count as evenly spaced already and Xa and Ya are copied from X and Y. With a
            // p1 other than 1 or 2, sdx stays 0.
            double Ra = (OrgXY[1].My_X - OrgXY[0].My_X) * System.Math.Pow(10.0, -2.0);
            if (sdx <= Ra)
            {
                /* 補正値 Xa ! Ya が存在しない */
                for (int j = 0; j < n; j++)
                {
                    OrgXY[j].My_Xa = OrgXY[j].My_X;
                    OrgXY[j].My_Ya = OrgXY[j].My_Y;
                }
                return;
            }

            if (p1 == 1)
            {
                Equlized_21(n);
                Equilized_2y(n);
            }
            else if (p1 == 2)
            {
                Equilized_22(n);
                Equilized_2y(n);
            }
        }

        private void Equlized_21(int n)
        {
            double Rmx = OrgXY[n - 1].My_X;
            double rx = OrgXY[0].My_X;
            // Spaces the X values evenly between the first and last X, which keep their values. X
            // values 0, 1, 5 give Rd = 2.5 and Xa values 0, 2.5, 5.
            double Rd = (Rmx - rx) / (n - 1);
            OrgXY[0].My_Xa = rx;
            OrgXY[n - 1].My_Xa = Rmx;

            for (int j = 1; (n - 1) > j; j++)
            {
                OrgXY[j].My_Xa = rx + Rd * j;
            }

        }

        private void Equilized_22(int n)
        {
            double Rlz = 0.0;
            for (int i = 0; (n - 1) > i; i++)
            {
                double Xa1 = OrgXY[i + 1].My_X;
                double Xa2 = OrgXY[i].My_X;
                Rlz += System.Math.Log10(Xa1 / Xa2);
            }
            // The mean log ratio gives a constant factor Ra, the geometric mean ratio. X values 1,
            // 3, 100 give a mean log of 1, so Ra = 10 and the Xa values are 1, 10, 100.
            double Rl = Rlz / (n - 1);
            double Ra = System.Math.Pow(10.0, Rl);
            OrgXY[0].My_Xa = OrgXY[0].My_X;
            OrgXY[n - 1].My_Xa = OrgXY[n - 1].My_X;

            for (int j = 1; j <= (n - 2); j++)
            {
                OrgXY[j].My_Xa = OrgXY[0].My_Xa * System.Math.Pow(Ra, j);
            }
        }

        private void Equilized_2y(int n)
        {
            // The endpoints keep their Y. Each interior Ya is a straight-line value between the
            // original Y of its two neighbours, placed at the neighbours' Xa values. The 10^6
            // factors cancel in Rc / Rd.
            OrgXY[0].My_Ya = OrgXY[0].My_Y;
            OrgXY[n - 1].My_Ya = OrgXY[n - 1].My_Y;

            for (int i = 1; (n - 1) > i; i++)
            {
                double Xa, Xb, Xc, Ya, Yc;
                Xa = OrgXY[i].My_Xa;
                Xb = OrgXY[i - 1].My_Xa;
                Xc = OrgXY[i + 1].My_Xa;
                Ya = OrgXY[i - 1].My_Y;
                Yc = OrgXY[i + 1].My_Y;

                // With three or fewer points there is at most one interior point, and it keeps its
                // own Y.
                if (n <= 3)
                {
                    OrgXY[i].My_Ya = OrgXY[i].My_Y;
                }
                else
                {
                    double Rc = (Yc) * System.Math.Pow(10.0, 6.0) - (Ya) * System.Math.Pow(10.0, 6.0);
                    double Rd = (Xc) * System.Math.Pow(10.0, 6.0) - (Xb) * System.Math.Pow(10.0, 6.0);
                    OrgXY[i].My_Ya = Ya + Rc / Rd * (Xa - Xb);
                }
            }
        }

    }
}
