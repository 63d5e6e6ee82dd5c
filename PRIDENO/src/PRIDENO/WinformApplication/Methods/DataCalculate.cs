/*
 * Turns raw 16-bit analog counts into engineering values and fits a line through two calibration
 * points. CChannelType holds static range types for channels 0–3, shared by the whole process.
 */
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.WinformApplication.Methods
{
    public class CChannelType
    {
        public static ERangeType eTypeChannel0;
        public static ERangeType eTypeChannel1;
        public static ERangeType eTypeChannel2;
        public static ERangeType eTypeChannel3;
    }


    public class CDataCalculate
    {
        /// 电流计算
        /// 通道类型
        /// 得到的数
        public static double CurrVolCalculate(ERangeType eRangeType,int getData)
        {
            double volData = 0.0;
            switch (eRangeType)
            {
                case ERangeType.Curr0_20mA:
                    // Full scale 65535 maps to 20 mA. For example, 32767 gives about 10.0 mA.
                    volData = getData * (20.0 / 65535.0);
                    break;
                case ERangeType.Curr4_20mA:
                    // The count spans the 16 mA band above a 4 mA offset: 0 gives 4 mA and 65535
                    // gives 20 mA.
                    volData = getData * (16.0 / 65535.0) + 4.0;
                    break;
                case ERangeType.Vol0_10V:
                    volData = getData * (10.0 / 65535.0);
                    break;
                default:
                    // Any other range type is scaled as 0–20 mA.
                    volData = getData * (20.0 / 65535.0);
                    break;
            }
            return volData;
        }


        /// 电压计算
        /// 通道类型
        /// 得到的数
        public static double VolCalculate(ERangeType eRangeType, int getData)
        {
            // Both branches scale the count to 0–10 V, whatever the range type.
            double volData = 0.0;
            if (eRangeType == ERangeType.Vol0_10V)
            {
                volData = getData * (10.0 / 65535.0);
            }
            else
            {
                volData = getData * (10.0 / 65535.0);
            }
            return volData;
        }

        /// 计算k,b两个参数
        public static void CalculateKB(double x1,double x2,double y1,double y2,out double kvalue,out double bvalue)
        {
            kvalue = 0;
            bvalue = 0;
            try{
                // Fits y = kx + b through (x1,y1) and (x2,y2). For example, (0,4) and (10,24) give
                // k = 2 and b = 4. A double division by zero would not throw, so equal x values are
                // sent to the error path here.
                if (x2 == x1) throw new System.DivideByZeroException();
                kvalue = (y2 - y1) / (x2-x1);
                bvalue = y1 - (y2 - y1) / (x2 - x1) * x1;
            }catch{
                // Both outputs were set to 0 first, so they are assigned even when this error path
                // runs.
                CChangeControl.Msgbox("输入的参数有误！",MsgboxType.Error);
            }
        }
    }
}
