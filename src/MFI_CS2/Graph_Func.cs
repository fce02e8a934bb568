/*
 * Computes rounded axis bounds from a list of XY samples, picks linear or base-10 logarithmic
 * scaling per axis, and draws the grid, the axis labels, the sample points and a red curve with
 * GDI+. The expected order is: Set_GraphScale on the data, then GetMagnification with the plot
 * size, then the caller picks a zero_pt (TransferPoint gives the offset of the minimum corner from
 * it), then GraphPaper and DrawAppGraph. All drawing maps values through GetPoint. MaxMin_Data
 * carries the bounds and log flags; Mag_Data carries pixels per unit, or per decade on a log axis.
 * Screen Y grows downward, so Y offsets are subtracted.
 */
using System;
using System.Drawing;

namespace MFI_CS2{
    class Graph_Func{
        /// <summary>
        /// Filled by GetMaxMin, then overwritten with the rounded bounds by Set_GraphScale, which
        /// returns it. An empty list leaves whatever values it held before, and those are rounded
        /// again.
        /// </summary>
        MaxMin_Data mm = new MaxMin_Data();

        public Graph_Func(){

        }

        /// <summary>
        /// The raw min/max scan must run first, because the four rounding helpers read both the
        /// values and the log flags it sets. Example, linear X data from 123 to 347: GetBaseX_min
        /// gives 100 and GetBaseX_max gives 350.
        /// </summary>
        public MaxMin_Data Set_GraphScale(DataList data_list){
            double Bx_min;
            double Bx_max;
            double By_min;
            double By_max;

            mm = GetMaxMin(data_list);

            Bx_min = GetBaseX_min(mm);
            Bx_max = GetBaseX_max(mm);
            By_min = GetBaseY_min(mm);
            By_max = GetBaseY_max(mm);

            //全データが同じ値で幅がゼロになる場合は両側に広げる
            if (Bx_max == Bx_min){ Bx_min -= 1; Bx_max += 1; }
            if (By_max == By_min){ By_min -= 1; By_max += 1; }

            // The rounded bounds replace the raw extremes, while the log flags from GetMaxMin stay
            // as they were.
            mm.m_Xmax = Bx_max;
            mm.m_Xmin = Bx_min;
            mm.m_Ymax = By_max;
            mm.m_Ymin = By_min;

            return mm;
        }

        /// <summary>
        /// Seeds all four extremes with element 0 and scans the rest. The log flags are reset only
        /// when the list is non-empty.
        /// </summary>
        private MaxMin_Data GetMaxMin(DataList data_list){
            int ListCount;

            ListCount = data_list.Count_OrgXY();

            if (ListCount != 0){
                mm.m_LogX = false;
                mm.m_LogY = false;

                mm.m_Xmax = data_list.GetOrgXY_At(0).My_X;
                mm.m_Ymax = data_list.GetOrgXY_At(0).My_Y;
                mm.m_Xmin = data_list.GetOrgXY_At(0).My_X;
                mm.m_Ymin = data_list.GetOrgXY_At(0).My_Y;

                for (int i = 1; ListCount > i; i++){
                    if (mm.m_Xmax < data_list.GetOrgXY_At(i).My_X){
                        mm.m_Xmax = data_list.GetOrgXY_At(i).My_X;
                    }
                    if (mm.m_Ymax < data_list.GetOrgXY_At(i).My_Y){
                        mm.m_Ymax = data_list.GetOrgXY_At(i).My_Y;
                    }
                    if (mm.m_Xmin > data_list.GetOrgXY_At(i).My_X){
                        mm.m_Xmin = data_list.GetOrgXY_At(i).My_X;
                    }
                    if (mm.m_Ymin > data_list.GetOrgXY_At(i).My_Y){
                        mm.m_Ymin = data_list.GetOrgXY_At(i).My_Y;
                    }
                }

                //log表示にするかどうか
                if (mm.m_Xmin > 0){
                    // An axis becomes logarithmic only when its minimum is positive and the data
                    // span more than a factor of 10 or more than 590 units. X from 2 to 50 (ratio
                    // 25) turns log on; X from 100 to 600 (ratio 6, span 500) does not.
                    if (Math.Abs(mm.m_Xmax / mm.m_Xmin) > 10 ||
                        mm.m_Xmax - mm.m_Xmin > 590){
                        mm.m_LogX = true;
                    }
                }
                // Same rule for Y.
                if (mm.m_Ymin > 0){
                    if (Math.Abs(mm.m_Ymax / mm.m_Ymin) > 10 ||
                        mm.m_Ymax - mm.m_Ymin > 590){
                        mm.m_LogY = true;
                    }
                }
            }
            return mm;
        }

        /// <summary>
        /// Rounds the minimum down to a tidy value no greater than it. Positive values of 10 or
        /// more keep only the leading digit: 345 becomes 3.45 with count 2, giving 300, or 100 (the
        /// decade start) in log mode.
        /// </summary>
        private double GetBaseX_min(MaxMin_Data mm){
            double value = 0;
            double x = mm.m_Xmin;
            int count = 0;

            //10以上だと
            if (x >= 10){
                while (x >= 10){
                    x = x / 10;
                    count++;
                }

                if (mm.m_LogX){
                    value = 1f * Math.Pow(10, count);
                }
                else{
                    //１のくらいを切り捨て
                    value = Math.Floor(x) * Math.Pow(10, count);
                }

                return value;
            }

            //0だと
            if (x == 0){
                // A zero minimum stays zero.
                return value = 0f;
            }

            //0~9.99999だと
            if (x > 0 && x < 10){
                // Values below 1 are scaled up by powers of ten into 1 to 10; in linear mode the
                // leading part then snaps down to 1, 2 or 5. Example 0.034: x becomes 3.4 with
                // count 2, snaps to 2, and gives 0.02, or 0.01 in log mode. A value such as 7
                // skips the loop and becomes 5.
                while (x < 1){
                    x *= 10;
                    count++;
                }

                if (mm.m_LogX){
                    value = 1 / Math.Pow(10, count);
                }
                else{
                    if (x >= 5 && x < 10){
                        x = 5;
                    }
                    if (x >= 2 && x < 5){
                        x = 2;
                    }
                    if (x < 2){
                        x = 1;
                    }

                    value = Math.Floor(x) / Math.Pow(10, count);
                }

                return value;

            }

            // Negative minimums round the magnitude up with Ceiling, so the bound stays below the
            // data: -345 gives -400 and -0.034 gives -0.04.
            if (x < 0){
                x = Math.Abs(x);

                if (x >= 10){
                    while (x >= 10){
                        x = x / 10;
                        count++;
                    }
                    value = -(Math.Ceiling(x) * Math.Pow(10, count));
                }
                else{
                    while (x < 1){
                        x *= 10;
                        count++;
                    }
                    value = -(Math.Ceiling(x) / Math.Pow(10, count));
                }
            }

            return value;
        }

        /// <summary>
        /// Rounds the maximum up to a tidy value no smaller than it. In log mode it moves to the
        /// next power of ten: 50 becomes 100, while exactly 10 stays 10 because the loop tests
        /// greater than 10.
        /// </summary>
        private double GetBaseX_max(MaxMin_Data mm){
            double value = 0;
            double x = mm.m_Xmax;
            int count = 0;

            //1以上
            if (x >= 1){
                //対数表示
                if (mm.m_LogX){
                    //一桁になるまで少なくしていく
                    while (x > 10){
                        x = x / 10;
                        count++;
                    }

                    value = 10 * Math.Pow(10, count);
                    return value;
                }

                // Linear mode keeps two leading digits and rounds them up: 347 becomes 34.7 with
                // count 1, giving 350, and 1.2 gives 2.
                while (x >= 100){
                    x = x / 10;
                    count++;
                }

                //１のくらいを切り上げ
                value = Math.Ceiling(x) * Math.Pow(10, count);

                return value;
            }

            //0だと
            if (x == 0){
                return value = 0;
            }

            //0~0.99999だと
            if (x > 0 && x < 1){
                // Below 1 the value is scaled into 1 to 10. The log bound is then the next power
                // of ten (0.034 gives 0.1), and the linear bound snaps up to 2, 5 or 10 (0.034
                // becomes 3.4, snaps to 5, giving 0.05).
                while (x < 1){
                    x *= 10;
                    count++;
                }

                //対数表示
                if (mm.m_LogX){
                    //少なくなった分だけ分母に
                    value = 10 / Math.Pow(10, count);
                    return value;
                }

                if (x >= 5 && x < 10){
                    x = 10;
                }
                if (x >= 2 && x < 5){
                    x = 5;
                }
                if (x < 2){
                    x = 2;
                }

                value = Math.Ceiling(x) / Math.Pow(10, count);

                return value;
            }

            // Negative maximums use Floor on the magnitude, which rounds toward zero so the bound
            // stays above the data: -345 gives -300 and -3.4 gives -3.
            if (x < 0){
                x = Math.Abs(x);
                if (x >= 10){
                    while (x >= 10){
                        x = x / 10;
                        count++;
                    }
                    value = -(Math.Floor(x) * Math.Pow(10, count));
                }
                else{
                    while (x < 1){
                        x *= 10;
                        count++;
                    }
                    value = -(Math.Floor(x) / Math.Pow(10, count));
                }
            }

            return value;
        }

        /// <summary>
        /// Same rounding as GetBaseX_min, applied to the Y minimum with the Y log flag.
        /// </summary>
        private double GetBaseY_min(MaxMin_Data mm){
            double value = 0;
            double y = mm.m_Ymin;
            int count = 0;

            //10以上だと
            if (y >= 10){
                while (y >= 10){
                    y = y / 10;
                    count++;
                }

                if (mm.m_LogY){
                    value = 1 * Math.Pow(10, count);
                }
                else{
                    //１のくらいを切り捨て
                    value = Math.Floor(y) * Math.Pow(10, count);
                }

                return value;
            }

            //0だと
            if (y == 0){
                return value = 0;
            }

            //0~9.99999だと
            if (y > 0 && y < 10){
                while (y < 1){
                    y *= 10;
                    count++;
                }

                if (mm.m_LogY){
                    value = 1 / Math.Pow(10, count);
                }
                else{
                    if (y >= 5 && y < 10){
                        y = 5;
                    }
                    if (y >= 2 && y < 5){
                        y = 2;
                    }
                    if (y < 2){
                        y = 1;
                    }

                    value = Math.Floor(y) / Math.Pow(10, count);
                }
                return value;

            }

            if (y < 0){
                y = Math.Abs(y);
                // Here the loop stops below 100 rather than below 10, so two leading digits are
                // kept and rounded up: -345 becomes 34.5 with count 1, giving -350, and -45 gives
                // -45.
                if (y >= 10){
                    while (y >= 100){
                        y = y / 10;
                        count++;
                    }
                    value = -(Math.Ceiling(y) * Math.Pow(10, count));
                }
                else{
                    while (y < 1){
                        y *= 10;
                        count++;
                    }
                    value = -(Math.Ceiling(y) / Math.Pow(10, count));
                }
            }

            return value;
        }

        /// <summary>
        /// Y counterpart of GetBaseX_max; count is a double here but only ever holds whole numbers.
        /// </summary>
        private double GetBaseY_max(MaxMin_Data mm){
            double value = 0;
            double y = mm.m_Ymax;
            double count = 0;

            //1以上
            if (y >= 1){
                //対数表示
                if (mm.m_LogY){
                    //一桁になるまで少なくしていく
                    while (y > 10){
                        y = y / 10;
                        count++;
                    }

                    value = 10 * Math.Pow(10, count);
                    return value;
                }

                // Divides only while above 100, so 347 gives 350 and exactly 100 stays 100.
                while (y > 100){
                    y = y / 10;
                    count++;
                }


                //１のくらいを切り上げ
                value = Math.Ceiling(y) * Math.Pow(10, count);

                return value;
            }

            //0だと
            if (y == 0){
                return value = 0;
            }

            //0~0.99999だと
            if (y > 0 && y < 1){

                while (y < 1){
                    y *= 10;
                    count++;
                }

                //対数表示
                if (mm.m_LogY){
                    //少なくなった分だけ分母に
                    value = 10 / Math.Pow(10, count);
                    return value;
                }

                if (y >= 5 && y < 10){
                    y = 10;
                }
                if (y >= 2 && y < 5){
                    y = 5;
                }
                if (y < 2){
                    y = 2;
                }


                value = Math.Ceiling(y) / Math.Pow(10, count);

                return value;
            }

            if (y < 0){
                y = Math.Abs(y);
                if (y >= 10){
                    while (y >= 10){
                        y = y / 10;
                        count++;
                    }
                    value = -(Math.Floor(y) * Math.Pow(10, count));
                }
                else{
                    while (y < 1){
                        y *= 10;
                        count++;
                    }
                    value = -(Math.Floor(y) / Math.Pow(10, count));
                }
            }

            return value;
        }

        /// <summary>
        /// Converts the bounds into pixels per unit, or per decade on a log axis, so the whole
        /// range fills size. Example: width 600 with a log X axis from 100 to 10000 spans 2
        /// decades, giving 300 pixels per decade; a linear Y axis from 0 to 50 on height 400 gives
        /// 8. It needs nonzero spans and, in log mode, a positive minimum.
        /// </summary>
        public Mag_Data GetMagnification(Size size, MaxMin_Data mm){
            Mag_Data mg = new Mag_Data();
            double Mag_x_Data = 0;
            double Mag_y_Data = 0;
            double diff_x = 0;
            double diff_y = 0;


            if (mm.m_LogX){
                Mag_x_Data = 1 / mm.m_Xmin;
                // Multiplying by the reciprocal of the minimum gives max/min, whose log10 is the
                // number of decades.
                diff_x = Math.Log10(mm.m_Xmax * Mag_x_Data);
            }
            else{
                diff_x = mm.m_Xmax - mm.m_Xmin;
            }

           
            if (mm.m_LogY){
                Mag_y_Data = 1 / mm.m_Ymin;
                diff_y = Math.Log10(mm.m_Ymax * Mag_y_Data);
            }
            else{
                diff_y = mm.m_Ymax - mm.m_Ymin;
            }

            double Mag_x = (size.Width) / diff_x;
            double Mag_y = (size.Height) / diff_y;

            mg.m_MagX = Mag_x;
            mg.m_MagY = Mag_y;
            


            return mg;

        }

        /// <summary>
        /// Returns the offset GetPoint adds to zero_pt.X and subtracts from zero_pt.Y when it maps
        /// (Xmin, Ymin), that is, where the plot's lower-left corner falls relative to zero_pt. In
        /// the log example above, Xmin 100 at 300 pixels per decade gives 600.
        /// </summary>
        public Point TransferPoint(MaxMin_Data mm, Mag_Data mg){
            Point newPoint = new Point();

            double x = mm.m_Xmin;
            double ret_x = 0;
            if (mm.m_LogX){
                ret_x = (Math.Log10(x) * mg.m_MagX);
                newPoint.X = (int)ret_x;

            }
            else{
                //新しいゼロの位置を算出
                newPoint.X = (int)(x * mg.m_MagX);
            }


            double y = mm.m_Ymin;
            double ret_y = 0;
            if (mm.m_LogY){
                ret_y = (Math.Log10(y) * mg.m_MagY);
                newPoint.Y = (int)ret_y;
            }
            else{
                newPoint.Y = (int)(y * mg.m_MagY);
            }

            return newPoint;
        }

        /// <summary>
        /// Draws the grid lines and axis labels for the area bounded by mm, mapping every value
        /// through GetPoint. Light gray marks ordinary grid lines; blue marks decade boundaries on
        /// log axes and the value 0 on linear axes.
        /// </summary>
        public void GraphPaper(Graphics g, Point zero_pt, MaxMin_Data mm, Mag_Data mg){
            Point pt1;
            Point pt2;
            double new_x = 0;
            double new_y = 0;
            double log_x = 0;
            double log_y = 0;
            Pen gpp = new Pen(Color.LightGray);
            Pen base_pen = new Pen(Color.Blue);

            if (mm.m_LogX){
                // log_x is the number of decades, and the loop runs once per started decade, so
                // 2.3 decades draws 3. Within decade i the lines sit at Xmin times j times 10^i:
                // with Xmin 100 that is 100, 200 up to 1000, then 1000 up to 10000, so j 10
                // repeats the next decade's j 1 line.
                log_x = Math.Log10(mm.m_Xmax / mm.m_Xmin);
                //X軸線を引く
                for (int i = 0; i < log_x; i++){
                    for (int j = 1; j <= 10; j++){
                        new_x = Math.Pow(10, i) * j * mm.m_Xmin;
                        pt1 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymin);
                        pt2 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymax);

                        //数値表示
                        if (j == 1 || j == 10){
                            // Decade boundaries are drawn in blue, and only a decade start gets a
                            // label, placed at the upper end of the line (Ymax).
                            g.DrawLine(base_pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                            if (j == 1){
                                BaseValue_X(g, zero_pt, mg, pt2, new_x, 0);
                            }
                        }
                        else{
                            g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                }
            }
            else{
                //最大値から最小値を引き、目盛りの大ききを決める
                double gradient_XScaleData;
                double diff_X = mm.m_Xmax - mm.m_Xmin;
                // Get_GraphScale returns a power-of-ten step.
                gradient_XScaleData = Get_GraphScale(mm.m_Xmin, diff_X);

                // Finds the first multiple of the step at or above the magnitude of Xmin: step 10
                // and Xmin 20 go 10, 10, 20 and stop at 20. When that magnitude is within one
                // step, count stays at the step.
                int temp_count = 1;
                double count;
                count = gradient_XScaleData;
                while (count < Math.Abs(mm.m_Xmin)){
                    count = gradient_XScaleData * temp_count;
                    temp_count++;
                }


                // For a negative minimum the mirrored multiple lies at or below Xmin, e.g. -20 for
                // Xmin -20. The walk below skips values that are not above Xmin.
                if (mm.m_Xmin < 0){
                    count = -count;
                }


                // The line at Xmin itself is drawn first and labelled in slot 0.
                new_x = mm.m_Xmin;
                pt1 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymin);
                pt2 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymax);
                if (new_x == 0){
                    g.DrawLine(base_pen, zero_pt.X, pt1.Y, zero_pt.X, pt2.Y);
                }
                else{
                    g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }

                BaseValue_X(g, zero_pt, mg, pt2, new_x, 0);

                // Walks count, count plus one step, count plus two steps and so on, drawing each
                // value strictly above Xmin up to Xmax; passes where new_x is not above Xmin only
                // advance it. With Xmin 20, step 10 and Xmax 60, lines follow at 30, 40, 50 and 60
                // with label slots 1 to 4. BaseValue_X draws text only for slots 0 to 2.
                int temp_k = 0;
                int k = 1;
                while (new_x <= mm.m_Xmax){
                    if (new_x > mm.m_Xmin){
                        pt1 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymin);
                        pt2 = GetPoint(zero_pt, mm, mg, new_x, mm.m_Ymax);
                        if (new_x == 0){
                            g.DrawLine(base_pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                        else{
                            g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }

                        BaseValue_X(g, zero_pt, mg, pt2, new_x, k);
                        k++;
                    }
                    new_x = count + (gradient_XScaleData * temp_k); //変化させるのはここだけ．
                    temp_k++;
                }
            }

            //----------------------------------------------------------------------------
            //Y軸の線を引く
            if (mm.m_LogY){
                // Same decade scheme as the X axis, but with horizontal lines from Xmin to Xmax
                // and labels at their Xmax end.
                log_y = Math.Log10(mm.m_Ymax / mm.m_Ymin);
                for (int i = 0; i < log_y; i++){
                    for (int j = 1; j <= 10; j++){ //1~10まで線を引く
                        new_y = Math.Pow(10, i) * j * mm.m_Ymin;
                        pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, new_y);
                        pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, new_y);

                        if (j == 1 || j == 10){
                            g.DrawLine(base_pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                            if (j == 1){
                                BaseValue_Y(g, zero_pt, mg, pt2, new_y, 0);
                            }
                        }
                        else{
                            g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                }
            }
            else{
                //最大値から最小値を引き、目盛りの大ききを決める
                double gradient_YScaleData;
                double diff_Y = mm.m_Ymax - mm.m_Ymin;
                // The step and starting multiple are found exactly as for X.
                gradient_YScaleData = Get_GraphScale(mm.m_Ymin, diff_Y);

                int temp_count = 1;
                double count;
                count = gradient_YScaleData;
                while (count < Math.Abs(mm.m_Ymin)){
                    count = gradient_YScaleData * temp_count;
                    temp_count++;
                }


                if (mm.m_Ymin < 0){
                    count = -count;
                }

                new_y = mm.m_Ymin;
                pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, new_y);
                pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, new_y);

                if (new_y == 0){
                    g.DrawLine(base_pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }
                else{
                    g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }


                BaseValue_Y(g, zero_pt, mg, pt2, new_y, 0);

                int temp_k = 0;
                int k = 1;
                // Same walk as for X, labelling through BaseValue_Y with slots 1, 2, 3 and so on.
                while (new_y <= mm.m_Ymax){
                    if (new_y > mm.m_Ymin){
                        pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, new_y);
                        pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, new_y);
                        if (new_y == 0){
                            g.DrawLine(base_pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                        else{
                            g.DrawLine(gpp, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                        BaseValue_Y(g, zero_pt, mg, pt2, new_y, k);
                        k++;
                    }
                    new_y = count + (gradient_YScaleData * temp_k); //変化させるのはここだけ．
                    temp_k++;
                }
            }
            gpp.Dispose();
            base_pen.Dispose();
        }

        /// <summary>
        /// Writes value with two decimals near pt, a point on a grid line; zero is written directly
        /// as 0.00. count picks the offset: slot 1 sits 13 pixels lower than slots 0 and 2, and any
        /// other count draws nothing. A Font is created and disposed on each call.
        /// </summary>
        public void BaseValue_X(Graphics g, Point zero_pt, Mag_Data mg, Point pt, double value, int count){            
            string string_value;
            Font Myfont = new Font("MS UI Gothic", 8);

            if (Math.Abs(value) < 0.01 && value != 0){
                string_value = value.ToString("0.00");
            }

            if(value == 0){
                string_value = "0.00";
            }else{
                 string_value= value.ToString("0.00");
            }
                


            switch (count){
                //0001000みたいなとき
                case 0:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 20, pt.Y + 2);
                    break;
                //100000001みたいなとき
                case 1:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 20, pt.Y + 15);
                    break;
                case 2:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 20, pt.Y + 2);
                    break;
                }
            Myfont.Dispose();
        }

        /// <summary>
        /// Y-axis label with the same formatting, placed 40 pixels left of pt for slots 0 and 2 and
        /// 50 pixels left for slot 1. Other slots draw nothing.
        /// </summary>
        public void BaseValue_Y(Graphics g, Point zero_pt, Mag_Data mg, Point pt, double value, int count){
            string string_value;
            Font Myfont = new Font("MS UI Gothic", 8);

            if (Math.Abs(value) < 0.01 && value != 0){
                string_value = value.ToString("0.00");
            }

            if (value == 0){
                string_value = "0.00";
            }
            else{
                string_value = value.ToString("0.00");
            }

            switch (count){
                //0001000みたいなとき
                case 0:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 40, pt.Y);
                    break;
                //100000001みたいなとき
                case 1:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 50, pt.Y);
                    break;
                case 2:
                    g.DrawString(string_value, Myfont, Brushes.Black, pt.X - 40, pt.Y);
                    break;
                }
            Myfont.Dispose();
        }

        /// <summary>
        /// Chooses the grid step for a linear axis. value starts at the magnitude of diff divided
        /// by 5, and the divisor grows while value is still above min (the first pass repeats 5),
        /// stopping at diff/10 at the latest. With min at or below 0 it always ends at diff/10. The
        /// result is then rounded to a power of ten and divided by 10 when fewer than two steps
        /// fit. Example: diff 100 and min 0 give 10; diff 100 and min 15 stop at 100/7, about 14.3.
        /// </summary>
        public double Get_GraphScale(double min, double diff){
            int count = 0;
            int n = 5; //6~10の目盛り数で一番いいのを探す
            double value;
            double value_diff;

            value_diff = Math.Abs(diff);

            value = value_diff / n;
            while (value > min && n <= 10){
                value = value_diff / n;
                n++;
            }

            if (value > 1){
                // Dividing until value is at most 1 leaves it in (0.1, 1], so Ceiling gives 1 and
                // the result is 10^count: 14.3 becomes 0.143 with count 2, giving 100.
                while (value > 1){
                    value = value / 10;
                    count++;
                }
                //少数点以下を切り捨て、切り上げ
                value = Math.Ceiling(value) * Math.Pow(10, count);
            }

            // Only a value that started at or below 1 gets here. It is scaled into (0.1, 1],
            // Ceiling gives 1, and the step is 10^-count, so 0.034 gives 0.1. diff must be
            // nonzero: zero stays zero under multiplication and this loop would keep running.
            if (value <= 1){
                while (value <= 0.1){
                    value = value * 10;
                    count++;
                }
                //切り上げ
                value = Math.Ceiling(value) * Math.Pow(10, -count);
            }

            // Ensures at least two steps across the range; the 100 from the min 15 example becomes
            // 10, because 100/100 is below 2.
            if ((diff / value) < 2){
                value = value / 10;
            }

           

            return value;
        }

        /// <summary>
        /// Maps a data value to a pixel by offsetting zero_pt by value times the magnification, or
        /// by log10 of the value on a log axis. Each offset is truncated to int separately, and Y
        /// is subtracted because screen Y grows downward. Example: zero_pt (50, 450), linear Y at 8
        /// pixels per unit, and y 25 give pixel Y 250.
        /// </summary>
        public Point GetPoint(Point zero_pt, MaxMin_Data mm, Mag_Data mg, double x, double y){
            Point point = new Point();
            double value_x = 0;
            double value_y = 0;

            point.X = zero_pt.X;
            point.Y = zero_pt.Y;


            if (mm.m_LogX){
                value_x = Math.Log10(x) * mg.m_MagX;
            }
            else{
                //新しいゼロの位置を算出
                value_x = (x) * mg.m_MagX;
            }


            if (mm.m_LogY){
                value_y = Math.Log10(y) * mg.m_MagY;
            }
            else{
                value_y = (y) * mg.m_MagY;
            }

            point.X = point.X + (int)value_x;
            point.Y = point.Y - (int)value_y;

            return point;
        }

        /// <summary>
        /// Marks a point with a blue circle of radius 3 centred on pt, drawn with a 2-pixel pen.
        /// </summary>
        public void P_Set(Graphics g, Point pt){
            Pen PenO = new Pen(Color.Blue);

            PenO.Width = 2f;
            g.DrawArc(PenO, pt.X - 3, pt.Y - 3, 6, 6, 0, 360);
            PenO.Dispose();
        }

        public void Line_Set(Graphics g, Point pt1, Point pt2){
            Pen PenO = new Pen(Color.Black);

            g.DrawLine(PenO, pt1.X, pt1.Y, pt2.X, pt2.Y);
            PenO.Dispose();
        }

        /// <summary>
        /// Plots data_list as blue circles joined by black lines in list order, then overlays
        /// graph_list as a red polyline kept inside the open Y range of mm. data_list must hold at
        /// least one sample, because element 0 is read before any count check.
        /// </summary>
        public void DrawAppGraph(Graphics g, Point zero_pt, Mag_Data mg, MaxMin_Data mm, DataList data_list, GraphList graph_list){
            int i = 0;
            int max = data_list.Count_OrgXY();
            double gx = data_list.GetOrgXY_At(i).My_X;
            double gy = data_list.GetOrgXY_At(i).My_Y;
            Point pt1 = GetPoint(zero_pt, mm, mg, gx, gy);

            P_Set(g, pt1);

            Pen Pen1 = new Pen(Color.Black);
            Pen Pen2;

            // pt1 is recomputed from the previous sample before gx and gy move to sample i, so
            // each segment joins consecutive samples.
            while (i < max - 1){
                i++;
                pt1 = GetPoint(zero_pt, mm, mg, gx, gy);
                gx = data_list.GetOrgXY_At(i).My_X;
                gy = data_list.GetOrgXY_At(i).My_Y;

                Point pt2 = GetPoint(zero_pt, mm, mg, gx, gy);
                P_Set(g, pt2);

                g.DrawLine(Pen1, pt1, pt2);

            }

            // Pen2 is created even when graph_list is empty, so the disposal at the end always has
            // a pen.
            Pen2 = new Pen(Color.Red);
            int MaxCount = graph_list.Count_GraphXY();
            if (MaxCount != 0){
                int j = 0;
                double gx1 = 0;
                double gy1 = 0;

                // Starting from index 1 (index 0 is never read), searches for the first curve
                // point strictly between Ymin and Ymax. If none exists, j ends at MaxCount - 1 and
                // nothing is drawn.
                while (j < MaxCount - 1){
                    j++;
                    gx1 = graph_list.getGraphXY_At(j).My_Gx;
                    gy1 = graph_list.getGraphXY_At(j).My_Gy;

                    if (gy1 < mm.m_Ymax && gy1 > mm.m_Ymin){
                        break;
                    }
                }

                // Draws a segment only when both ends lie strictly inside the Y range. Segments
                // crossing a bound are dropped rather than clipped, and X is not checked.
                while (j < MaxCount - 1){
                    j++;
                    pt1 = GetPoint(zero_pt, mm, mg, gx1, gy1);
                    double gy0 = gy1;
                    gx1 = graph_list.getGraphXY_At(j).My_Gx;
                    gy1 = graph_list.getGraphXY_At(j).My_Gy;

                    if (gy0 < mm.m_Ymax && gy0 > mm.m_Ymin && gy1 < mm.m_Ymax && gy1 > mm.m_Ymin){
                        Point pt2 = GetPoint(zero_pt, mm, mg, gx1, gy1);
                        g.DrawLine(Pen2, pt1, pt2);
                    }
                }
            }
            Pen1.Dispose();
            Pen2.Dispose();
        }
    }
}
