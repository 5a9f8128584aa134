/*
 * Holds a camera name, a Wi-Fi password and a list of strength percentage samples, and exposes
 * their integer mean.
 */
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class WifiConfigData
    {
        public WifiConfigData()
        {
        }

        public string CameraName { get; set; }

        public string WifiPassword { get; set; }

        public IList<int> WifiStrengthPercentages { get; set; }

        public int WifiStrengthPercentageAverage
        {
            get
            {
                // A null or empty list gives 0, which also avoids dividing by zero.
                if (this.WifiStrengthPercentages == null ||
                    this.WifiStrengthPercentages.Count == 0)
                    return 0;

                int totalPercentages = 0;

                foreach (int eachPercentage in this.WifiStrengthPercentages)
                    totalPercentages += eachPercentage;

                // Integer division truncates the mean; for example, the samples 70, 75 and 76 sum
                // to 221 and give 73.
                return totalPercentages / this.WifiStrengthPercentages.Count;
            }
        }
    }
}
