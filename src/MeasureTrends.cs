/*
 * Four yearly groups counting back from the current UTC year, each with the year as value and as
 * label text.
 */
using System;

namespace DraveRa.Core;

public static class MeasureTrends
{
   public sealed class Yearly : BaseCodeGroup
   {
      private Yearly(int value, string code)
         : base(value, code, value.ToString()) { }

      /// <summary>
      /// These years are read once, when the type is first initialized, so a long-running process
      /// keeps its start-up year.
      /// </summary>
      public static readonly Yearly Group1 = new(DateTime.UtcNow.Year, "Group1");
      public static readonly Yearly Group2 = new(DateTime.UtcNow.Year - 1, "Group2");
      public static readonly Yearly Group3 = new(DateTime.UtcNow.Year - 2, "Group3");
      public static Yearly Group4 = new(DateTime.UtcNow.Year - 3, "Group4");
   }
}
