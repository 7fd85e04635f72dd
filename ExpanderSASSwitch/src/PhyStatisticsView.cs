/*
 * Shows four PHY error counters as rows of the two-column list, and each counter's setter stores
 * the value and writes it as eight hex digits into that counter's row. The rows must exist before
 * any setter runs, since the setters write into the items created at construction; both
 * constructors create them. UpdateFromMatchCollection parses four regex matches as hex and passes
 * them through the setters in turn.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ExpanderSASSwitch {
    public class PhyStatisticsView : BaseStatusView
    {
        /// <summary>
        /// Each counter's position; the parser adds one, so match 0 is skipped and the counters
        /// come from matches 1 to 4.
        /// </summary>
        private const int ndxInvalidDwordCount = 0;
        private const int ndxDisparityErrorCount = 1;
        private const int ndxLossOfDwordSyncCount = 2;
        private const int ndxPhyResetProblemCount = 3;
        private const int MAX_INDEX = 3;

        private ListViewItem itemInvalidDwordCount;
        private ListViewItem itemDisparityErrorCount;
        private ListViewItem itemLossOfDwordSyncCount;
        private ListViewItem itemPhyResetProblemCount;
        private uint _InvalidDwordCount;
        private uint _DisparityErrorCount;
        private uint _LossOfDwordSyncCount;
        private uint _PhyResetProblemCount;

        public PhyStatisticsView() => InitializeItems();

        /// <summary>
        /// The base constructor builds the columns and attaches the view before the rows are added
        /// here.
        /// </summary>
        public PhyStatisticsView(Control parent) : base(parent) => InitializeItems();

        private void InitializeItems() {
            // Narrows the 279 and 451 widths set by the base constructor.
            Columns[1].Width = 350;
            Columns[0].Width = 200;
            itemInvalidDwordCount = Items.Add("Invalid Dword Count");
            // The empty sub-item creates SubItems[1], which each setter later overwrites.
            itemInvalidDwordCount.SubItems.Add("");
            itemInvalidDwordCount.ImageIndex = 1;
            itemDisparityErrorCount = Items.Add("Disparity Error Count");
            itemDisparityErrorCount.SubItems.Add("");
            itemLossOfDwordSyncCount = Items.Add("Loss of Dword Sync Count");
            itemLossOfDwordSyncCount.SubItems.Add("");
            itemPhyResetProblemCount = Items.Add("Phy Reset Problem Count");
            itemPhyResetProblemCount.SubItems.Add("");
        }

        public uint InvalidDwordCount {
            get => _InvalidDwordCount;
            set {
                _InvalidDwordCount = value;
                // For example, 255 is shown as "000000FF".
                itemInvalidDwordCount.SubItems[1].Text = _InvalidDwordCount.ToString("X8");
            }
        }

        public uint DisparityErrorCount {
            get => _DisparityErrorCount;
            set {
                _DisparityErrorCount = value;
                itemDisparityErrorCount.SubItems[1].Text = _DisparityErrorCount.ToString("X8");
            }
        }

        public uint LossOfDwordSyncCount {
            get => _LossOfDwordSyncCount;
            set {
                _LossOfDwordSyncCount = value;
                itemLossOfDwordSyncCount.SubItems[1].Text = _LossOfDwordSyncCount.ToString("X8");
            }
        }

        public uint PhyResetProblemCount {
            get => _PhyResetProblemCount;
            set {
                _PhyResetProblemCount = value;
                itemPhyResetProblemCount.SubItems[1].Text = _PhyResetProblemCount.ToString("X8");
            }
        }

        /// <summary>
        /// Needs at least five matches, each a hex string that fits 32 bits; otherwise indexing or
        /// Convert throws, and any counters already set before the failure keep their new values.
        /// For example, a match "0000001A" sets 26, shown again as "0000001A".
        /// </summary>
        public void UpdateFromMatchCollection(MatchCollection mc) {
            InvalidDwordCount = Convert.ToUInt32(mc[ndxInvalidDwordCount + 1].Value, 16);
            DisparityErrorCount = Convert.ToUInt32(mc[ndxDisparityErrorCount + 1].Value, 16);
            LossOfDwordSyncCount = Convert.ToUInt32(mc[ndxLossOfDwordSyncCount + 1].Value, 16);
            PhyResetProblemCount = Convert.ToUInt32(mc[ndxPhyResetProblemCount + 1].Value, 16);
        }
    }
}
