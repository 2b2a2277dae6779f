/*
 * Builds three sample meter rows, prints each percentage that cExcelReport passes to SetProgress,
 * saves the report to the path in the first argument and prints whether the save succeeded. Main
 * needs at least one argument, since args[0] is read without a check.
 */
using System;
using AdminTools;

namespace ReportExample
{
    /// <summary>
    /// Пишет отчет о показаниях трех счетчиков в файл, заданный первым аргументом.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            cExcelReport Report = new cExcelReport();
            // Returning true lets the save go on; the tests expect a false return to make
            // SaveReport return false and leave no file.
            Report.SetProgress = delegate(int ExecutePercent)
            {
                Console.WriteLine(ExecutePercent + "%");
                return true;
            };

            cExcelReport.REPORT_STRING[] Data = new cExcelReport.REPORT_STRING[3];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i].Address = (101 + i).ToString();
                Data[i].SerialNumber = "0812" + (4530 + i);
                Data[i].DeviceDT = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                // Values grow by row: for i = 2 the sum is 1520.75 + 200 = 1720.75, and "0.00"
                // formats with the current culture, so the decimal separator may be a comma.
                Data[i].SumValue = (1520.75 + 100 * i).ToString("0.00");
                Data[i].T1Value = (900.5 + 60 * i).ToString("0.00");
                Data[i].T2Value = (400.25 + 30 * i).ToString("0.00");
                Data[i].T3Value = (150 + 10 * i).ToString("0.00");
                Data[i].T4Value = "70.00";
                Data[i].T1Shedule = "07:00-10:00";
                Data[i].T2Shedule = "10:00-17:00";
                Data[i].T3Shedule = "17:00-21:00";
                Data[i].T4Shedule = "21:00-07:00";
                Data[i].DeviceType = "Электронный";
            }

            bool Saved = Report.SaveReport(args[0], "Дом 12, подъезд 1", DateTime.Now, Data);
            Console.WriteLine("SaveReport: " + Saved);
        }
    }
}
