/*
 * Drives the statistics pages of the main form by sending short text commands to the device over
 * comPort and showing the replies. Choosing a port in tvPhyStatistics stores it in
 * statisticsPhySelected and reads the page for the current tab. OK writes the link or PCM settings
 * and then re-reads them, and Cancel only re-reads. The primitive buttons refill cbxSelectPrim
 * with one slice of strPrim. Every request is "GUI", a letter and the port as two hex digits; it
 * is sent only while expanderSwitchOn holds, and its reply, taken from between two percent signs,
 * is split on spaces into tokens. Each request clears cliEnabled first and re-enables
 * timerCLIDelay in its finally block, and a failed send logs the session off.
 */
#region Using directives
using System;
using System.Windows.Forms;
using BriviNix.TransPort;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Configuration;
#endregion

namespace ExpanderSASSwitch
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Primitive radio button controls
        /// <summary>
        /// Fills cbxSelectPrim with the strPrim entries from NAK_INDEX up to but not including
        /// RRDY_INDEX, then selects the first. CheckedChanged fires for the button being cleared as
        /// well as the one being set, so the Checked test lets only the newly chosen group refill
        /// the list. Example: if NAK_INDEX were 40 and RRDY_INDEX 43, strPrim[40] to strPrim[42]
        /// become items 0 to 2. Positions count from the group start, which
        /// SelectSettingPhyStatistics adds back before sending.
        /// </summary>
        private void chkIsNakPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsNakPrim.Checked)
            {
                // j counts list positions from 0 while i walks absolute strPrim indices, so j
                // always equals i minus the group start.
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = NAK_INDEX; i < RRDY_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                // A fresh group choice always starts at its first primitive; this needs the group
                // range to hold at least one entry, or setting SelectedIndex on an empty list
                // throws.
                cbxSelectPrim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same pattern for the Done group: DONE_INDEX up to SATA_INDEX, end excluded.
        /// </summary>
        private void chkIsDonePrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsDonePrim.Checked)
            {
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = DONE_INDEX; i < SATA_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                cbxSelectPrim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Open group: OPN_INDEX up to DONE_INDEX, end excluded, the same slice GetLinkStatistics
        /// loads when token [5] falls in that range.
        /// </summary>
        private void chkIsOpenPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsOpenPrim.Checked)
            {
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = OPN_INDEX; i < DONE_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                cbxSelectPrim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only the Other group has an inclusive end: it runs from OTHER_INDEX through MAX_INDEX,
        /// so MAX_INDEX is the last strPrim entry ever offered.
        /// </summary>
        private void chkIsOtherPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsOtherPrim.Checked)
            {
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = OTHER_INDEX; i <= MAX_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                cbxSelectPrim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rrdy group: RRDY_INDEX up to OTHER_INDEX, end excluded.
        /// </summary>
        private void chkIsRrdyPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsRrdyPrim.Checked)
            {
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = RRDY_INDEX; i < OTHER_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                cbxSelectPrim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sata group: SATA_INDEX up to NAK_INDEX, end excluded. The group bounds ascend in the
        /// order AIP, ALIGN, BRDCST, CLS, NOTIFY, OPN, DONE, SATA, NAK, RRDY, OTHER, the order
        /// GetLinkStatistics tests them.
        /// </summary>
        private void chkIsSataPrim_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIsSataPrim.Checked)
            {
                int j = 0;
                cbxSelectPrim.Enabled = true;
                cbxSelectPrim.Items.Clear();
                for (int i = SATA_INDEX; i < NAK_INDEX; i++)
                {
                    cbxSelectPrim.Items.Insert(j, strPrim[i]);
                    j = j + 1;
                }
                cbxSelectPrim.SelectedIndex = 0;
            }
        }
        #endregion

        #region Setting & Getting Phy Statistics

        /// <summary>
        /// Stores the port in statisticsPhySelected so that the OK and Cancel buttons later act on
        /// the same port. The tree node index is taken to be the port number.
        /// </summary>
        void SelectPhyStatistics(int phy)
        {
            statisticsPhySelected = phy;

            // Only the three statistics tabs trigger a device read; on any other tab the port is
            // just remembered for OK and Cancel.
            if (tabControl1.SelectedTab == phyStatTabPage)
            {
                GetPhyStatistics(phy);
            }
            else if (tabControl1.SelectedTab == linkStatTabPage)
            {
                GetLinkStatistics(phy);
            }
            else if (tabControl1.SelectedTab == pcmStatTabPage)
            {
                GetPCMStatistics(phy);
            }

            // Nodes[phy] requires phy to be a valid node index. Re-selecting the node and focusing
            // the tree keeps the highlighted port in step with statisticsPhySelected after the
            // read.
            tvPhyStatistics.SelectedNode = tvPhyStatistics.Nodes[phy];
            tvPhyStatistics.Focus();
        }

        /// <summary>
        /// Sends "GUI A" for one port and passes the whole token list, status token included, to
        /// phystatisticsView. There is no catch, so any exception escapes to the caller, but only
        /// after the finally block has restored the timer, status bar and cursor.
        /// </summary>
        private void GetPhyStatistics(int phyNum)
        {
            // When the switch is off, no request is sent and the cursor and status text stay as
            // they are.
            if (!expanderSwitchOn)
                return;

            // The wait cursor and status text are set before the try, so the finally block always
            // undoes them once the request starts.
            Cursor = Cursors.WaitCursor;
            sbStatus.Text = " Getting Phy Statistics";

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                // cliEnabled stays false while the GUI command runs; the finally block then
                // re-enables timerCLIDelay.
                cliEnabled = false;

                // Example: port 10 gives "GUI A 0A".
                string strReq = "GUI A " + phyNum.ToString("X2");

                // The pattern matches a percent sign, any run of non-percent characters and a
                // closing percent sign. A negative result from SendAndWait counts as failure and
                // leads to the logoff in the else branch, and 3000 is passed as the wait limit.
                if (comPort.SendAndWait(3000, strReq + "\n", @"%[^%]*%") >= 0)
                {
                    // The matched text still includes both percent signs, which Trim('%') strips
                    // before the split.
                    buf = comPort.WaitForLastMatch.Value;

                    // An empty match leaves the display unchanged and shows no error.
                    if (buf != string.Empty)
                    {
                        // The pattern needs one or more non-space characters, so runs of spaces
                        // yield no empty tokens. Example: "%0 1A 2%" trims to "0 1A 2" and gives
                        // the tokens "0", "1A" and "2". Tabs or newlines inside the reply stay
                        // part of a token.
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        // More than one token means a status plus data. Exactly one token is shown
                        // as a device error code, and none means the percent signs enclosed only
                        // spaces or nothing.
                        if (mc.Count > 1)
                        {
                            phystatisticsView.UpdateFromMatchCollection(mc);
                        }
                        else if (mc.Count == 1)
                        {
                            ShowFatalErrorMessage("Function response error: " + mc[0].Value);
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    // The logoff menu handler is called directly with null sender and arguments.
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                // DoEvents processes queued window messages before the timer restarts and the
                // cursor returns to default.
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends "GUI B" to choose what the two link counters count. primMatchType picks the last
        /// field: 0 sends primitiveIndex as 8 hex digits, 1 sends txtMaxConnTime.Text as typed,
        /// and 2 sends eight zeros.
        /// </summary>
        private void SetLinkStatistics(int phyNum, int primitiveIndex, int primMatchType)
        {
            string strReq = "";

            if (!expanderSwitchOn)
                return;

            Cursor = Cursors.WaitCursor;
            sbStatus.Text = " Setting Link Statistics";

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                cliEnabled = false;

                // Example for type 0: port 3, counter sources 1 and 2 and primitive 31 give "GUI B
                // 03  1 2 0000001F". If primMatchType is none of 0, 1 or 2, strReq stays empty and
                // only the newline is sent.
                if (primMatchType == 0)
                {
                    strReq = "GUI B " + phyNum.ToString("X2") + "  "
                        + cbxCounter1Src.SelectedIndex.ToString("X1") + " "
                        + cbxCounter2Src.SelectedIndex.ToString("X1") + " "
                        + primitiveIndex.ToString("X8");
                }
                else if (primMatchType == 1)
                {
                    // txtMaxConnTime.Text is appended unchecked, so whatever was typed, spaces
                    // included, goes to the device as is. GetLinkStatistics fills this box with 8
                    // hex digits.
                    strReq = "GUI B " + phyNum.ToString("X2") + " "
                        + cbxCounter1Src.SelectedIndex.ToString("X1") + " "
                        + cbxCounter2Src.SelectedIndex.ToString("X1") + " "
                        + txtMaxConnTime.Text;
                }
                else if (primMatchType == 2)
                {
                    // Eight zeros fill the last field when neither a primitive list nor the
                    // connection time box is enabled.
                    strReq = "GUI B " + phyNum.ToString("X2") + " "
                        + cbxCounter1Src.SelectedIndex.ToString("X1") + " "
                        + cbxCounter2Src.SelectedIndex.ToString("X1") + " 00000000";
                }

                if (comPort.SendAndWait(3000, strReq + "\n", @"%[^%]*%") >= 0)
                {
                    buf = comPort.WaitForLastMatch.Value;

                    if (buf != string.Empty)
                    {
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        // Any reply with tokens counts as accepted, and the counters are re-read
                        // so the display shows what the device now holds. The re-read uses
                        // statisticsPhySelected, not phyNum.
                        if (mc.Count > 0)
                        {
                            GetLinkStatistics(statisticsPhySelected);
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends "GUI C" and maps the reply tokens: [1] and [2] are the two counter results, [3]
        /// and [4] their source indexes, and [5] a connection time or a primitive index, depending
        /// on those sources. Tokens are parsed as hex, so a non-hex token throws FormatException
        /// out of the method after the finally block runs.
        /// </summary>
        private void GetLinkStatistics(int phyNum)
        {
            if (!expanderSwitchOn)
                return;

            Cursor = Cursors.WaitCursor;
            sbStatus.Text = " Getting Link Statistics";

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                cliEnabled = false;

                string strReq = "GUI C " + phyNum.ToString("X2");

                if (comPort.SendAndWait(3000, strReq + "\n", @"%[^%]*%") >= 0)
                {
                    buf = comPort.WaitForLastMatch.Value;

                    if (buf != string.Empty)
                    {
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        if (mc.Count > 1)
                        {
                            // Parsing to UInt32 and printing with X8 fixes the width: "1A" shows
                            // as "0000001A".
                            lblCounter1Res.Text = Convert.ToUInt32(mc[1].Value, 16).ToString("X8");
                            lblCounter2Res.Text = Convert.ToUInt32(mc[2].Value, 16).ToString("X8");

                            // Each token must be a valid item index of its combo box, or the
                            // assignment throws. These two selections also decide which of the
                            // blocks below run.
                            cbxCounter1Src.SelectedIndex = Convert.ToInt32(mc[3].Value, 16);
                            cbxCounter2Src.SelectedIndex = Convert.ToInt32(mc[4].Value, 16);

                            // When counter 1 uses the Max Connection Time source, token [5] is the
                            // connection time rather than a primitive.
                            if (cbxCounter1Src.SelectedIndex == counterSourceMaxConnectionTime)
                            {
                                txtMaxConnTime.Enabled = true;
                                // The round trip through Int32 leaves exactly 8 hex digits in the
                                // box, the text SetLinkStatistics sends back with type 1.
                                txtMaxConnTime.Text = Convert.ToInt32(mc[5].Value, 16).ToString("X8");
                            }

                            // When either counter uses the Primitive Match source, token [5] is a
                            // primitive index. The else-if chain finds its group by testing the
                            // group start indices in ascending order. Reordering the tests or the
                            // constants would place primitives in the wrong group.
                            if (cbxCounter1Src.SelectedIndex == counterSourcePrimitiveMatch || cbxCounter2Src.SelectedIndex == counterSourcePrimitiveMatch)
                            {
                                // Each test converts token [5] again. The first bound the value
                                // falls below picks the group, and any value at or above
                                // OTHER_INDEX lands in the final branch.
                                if (Convert.ToInt32(mc[5].Value, 16) < ALIGN_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    // Setting Checked raises the button's CheckedChanged if the
                                    // state changes; the list is cleared and refilled here either
                                    // way.
                                    chkIsAipPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = AIP_INDEX; i < ALIGN_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16);
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < BRDCST_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsAlignPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = ALIGN_INDEX; i < BRDCST_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    // Subtracting the group start turns the absolute index into a
                                    // list position, and SelectSettingPhyStatistics adds it back.
                                    // Example: if ALIGN_INDEX were 4, the token "6" gives position
                                    // 2.
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - ALIGN_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < CLS_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsBrdcstPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = BRDCST_INDEX; i < CLS_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - BRDCST_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < NOTIFY_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsClosePrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = CLS_INDEX; i < NOTIFY_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - CLS_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < OPN_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsNotifyPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = NOTIFY_INDEX; i < OPN_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - NOTIFY_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < DONE_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    // If chkIsOpenPrim was unchecked, this runs
                                    // chkIsOpenPrim_CheckedChanged, which fills the same slice and
                                    // selects item 0. The clear and refill below repeat that work,
                                    // and the SelectedIndex set last replaces the item-0 choice
                                    // with the device's value.
                                    chkIsOpenPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = OPN_INDEX; i < DONE_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    // Example: if OPN_INDEX were 20 and token [5] were "17" (23),
                                    // the list position is 3.
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - OPN_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < SATA_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsDonePrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = DONE_INDEX; i < SATA_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - DONE_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < NAK_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsSataPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = SATA_INDEX; i < NAK_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - SATA_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < RRDY_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsNakPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = NAK_INDEX; i < RRDY_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - NAK_INDEX;
                                }
                                else if (Convert.ToInt32(mc[5].Value, 16) < OTHER_INDEX)
                                {
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsRrdyPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = RRDY_INDEX; i < OTHER_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - RRDY_INDEX;
                                }
                                else
                                {
                                    // Catch-all for values at or above OTHER_INDEX. A value above
                                    // MAX_INDEX gives a position past the last item, and the
                                    // SelectedIndex assignment throws.
                                    int j = 0;
                                    cbxSelectPrim.Enabled = true;
                                    chkIsOtherPrim.Checked = true;
                                    cbxSelectPrim.Items.Clear();

                                    for (int i = OTHER_INDEX; i <= MAX_INDEX; i++)
                                    {
                                        cbxSelectPrim.Items.Insert(j, strPrim[i]);
                                        j = j + 1;
                                    }
                                    cbxSelectPrim.SelectedIndex = Convert.ToInt32(mc[5].Value, 16) - OTHER_INDEX;
                                }
                            }
                        }
                        else if (mc.Count == 1)
                        {
                            // A reply with only the status token is shown as a device error.
                            ShowFatalErrorMessage("Function response error: " + mc[0].Value);
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends "GUI D" with the port and the PCM counter source index as one hex digit; for
        /// example, port 2 and source 3 give "GUI D 02 3". Any non-empty token list counts as
        /// acceptance.
        /// </summary>
        void SetPCMStatistics(int phyNum)
        {
            string strReq = "";

            if (!expanderSwitchOn)
                return;

            Cursor = Cursors.WaitCursor;
            sbStatus.Text = " Setting PCM Statistics";

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                cliEnabled = false;

                strReq = "GUI D " + phyNum.ToString("X2") + " " + cbxPcmCounterSrc.SelectedIndex.ToString("X1");

                if (comPort.SendAndWait(3000, strReq + "\n", @"%[^%]*%") >= 0)
                {
                    buf = comPort.WaitForLastMatch.Value;

                    if (buf != string.Empty)
                    {
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        if (mc.Count > 0)
                        {
                            // The re-read uses the phyNum that was just written, so the labels
                            // show what the device now holds.
                            GetPCMStatistics(phyNum);
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends "GUI E" and shows tokens [1] to [3] in lblPcmBadOpenCnt, lblPcmParityErrCnt and
        /// lblPcmCounterRes as 8 hex digits, and selects token [4] in cbxPcmCounterSrc. Tokens are
        /// parsed as hex, so non-hex input throws out of the method.
        /// </summary>
        private void GetPCMStatistics(int phyNum)
        {
            if (!expanderSwitchOn)
                return;

            Cursor = Cursors.WaitCursor;
            sbStatus.Text = " Getting PCM Statistics";

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                cliEnabled = false;

                string strReq = "GUI E " + phyNum.ToString("X2");

                if (comPort.SendAndWait(3000, strReq + "\n", @"%[^%]*%") >= 0)
                {
                    buf = comPort.WaitForLastMatch.Value;

                    if (buf != string.Empty)
                    {
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        if (mc.Count > 1)
                        {
                            lblPcmBadOpenCnt.Text = Convert.ToUInt32(mc[1].Value, 16).ToString("X8");
                            lblPcmParityErrCnt.Text = Convert.ToUInt32(mc[2].Value, 16).ToString("X8");
                            // Token [3] goes through Int32, not UInt32. Convert.ToInt32 with base
                            // 16 reads "FFFFFFFF" as -1, and -1 printed with X8 is again
                            // "FFFFFFFF", so the display matches the UInt32 path.
                            lblPcmCounterRes.Text = Convert.ToInt32(mc[3].Value, 16).ToString("X8");
                            // The token is parsed as unsigned and cast to int, and it must be a
                            // valid item index of the combo box.
                            cbxPcmCounterSrc.SelectedIndex = (int)Convert.ToUInt32(mc[4].Value, 16);
                        }
                        else if (mc.Count == 1)
                        {
                            ShowFatalErrorMessage("Function response error: " + mc[0].Value);
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                Application.DoEvents();
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds "GUI F" with three 0/1 flags in phy, link, PCM order. Example: port 1 with only
        /// the phy and PCM flags set gives "GUI F 01 1 0 1". The status text is set before
        /// SendResetErrorCounters checks expanderSwitchOn, so it changes even when nothing is sent,
        /// and it shows the port in decimal while the request uses hex.
        /// </summary>
        private void StartResetErrorCounters(int phyNum, bool chkPhyError, bool chkLinkError, bool chkPcmError)
        {
            sbStatus.Text = " Resetting Error Counters for PHY" + phyNum.ToString();

            string strPhyChk;

            if (chkPhyError == true) strPhyChk = "1"; else strPhyChk = "0";

            string strLinkChk;

            if (chkLinkError == true) strLinkChk = "1"; else strLinkChk = "0";

            string strPcmChk;

            if (chkPcmError == true) strPcmChk = "1"; else strPcmChk = "0";

            string strReq = "GUI F " + phyNum.ToString("X2") + " " + strPhyChk + " " + strLinkChk + " " + strPcmChk;

            SendResetErrorCounters(strReq);
        }

        /// <summary>
        /// Unlike the other senders, this one leaves the cursor alone, reads no counters back and
        /// checks only token [0].
        /// </summary>
        private void SendResetErrorCounters(string request)
        {
            if (!expanderSwitchOn)
                return;

            try
            {
                string buf = string.Empty;

                comPort.Open = true;
                cliEnabled = false;

                if (comPort.SendAndWait(3000, request + "\n", @"%[^%]*%") >= 0)
                {
                    buf = comPort.WaitForLastMatch.Value;

                    if (buf != string.Empty)
                    {
                        Regex regex = new Regex("[^ ]+");
                        MatchCollection mc = regex.Matches(buf.Trim('%'));

                        if (mc.Count > 0)
                        {
                            // Token [0] is parsed as a decimal integer. Any nonzero value is shown
                            // as an error, and a non-numeric token throws FormatException out of
                            // the method after the finally block runs.
                            if (Convert.ToInt32(mc[0].Value) != 0)
                            {
                                ShowFatalErrorMessage("Function response error: " + mc[0].Value);
                            }
                        }
                        else
                        {
                            ShowFatalErrorMessage("Invalid response parameters");
                        }
                    }
                }
                else
                {
                    mnuFileLogoff_Click(null, null);
                }
            }
            finally
            {
                // Here the timer and status bar are restored before DoEvents runs, the reverse of
                // the order in the other methods.
                timerCLIDelay.Enabled = true;
                UpdateStatusBarStatus();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs for OK. On the link tab, an enabled primitive list means primitive-match mode: the
        /// checked group's start index is added to the list position to rebuild the absolute index
        /// sent as type 0, the inverse of the subtraction in GetLinkStatistics. Example: the Open
        /// group with item 2 selected sends OPN_INDEX + 2. If the list is enabled but no listed
        /// button is checked, nothing is sent.
        /// </summary>
        void SelectSettingPhyStatistics()
        {
            int selectedPhyIndex = statisticsPhySelected;

            if (tabControl1.SelectedTab == linkStatTabPage)
            {
                if (cbxSelectPrim.Enabled)
                {
                    if (chkIsAipPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + AIP_INDEX, 0);
                    else if (chkIsAlignPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + ALIGN_INDEX, 0);
                    else if (chkIsBrdcstPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + BRDCST_INDEX, 0);
                    else if (chkIsClosePrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + CLS_INDEX, 0);
                    else if (chkIsNotifyPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + NOTIFY_INDEX, 0);
                    else if (chkIsOpenPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + OPN_INDEX, 0);
                    else if (chkIsDonePrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + DONE_INDEX, 0);
                    else if (chkIsSataPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + SATA_INDEX, 0);
                    else if (chkIsNakPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + NAK_INDEX, 0);
                    else if (chkIsRrdyPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + RRDY_INDEX, 0);
                    else if (chkIsOtherPrim.Checked)
                        SetLinkStatistics(selectedPhyIndex, cbxSelectPrim.SelectedIndex + OTHER_INDEX, 0);
                }
                else
                {
                    // With the primitive list disabled, an enabled txtMaxConnTime sends type 1
                    // with its text; otherwise type 2 sends zeros. The 0 passed as primitiveIndex
                    // is unused by both types.
                    if (txtMaxConnTime.Enabled)
                        SetLinkStatistics(selectedPhyIndex, 0, 1);
                    else
                        SetLinkStatistics(selectedPhyIndex, 0, 2);
                }
            }
            else if (tabControl1.SelectedTab == pcmStatTabPage)
            {
                // On the Phy tab or any other tab, OK sends nothing and only re-selects the tree
                // node below.
                SetPCMStatistics(selectedPhyIndex);
            }

            tvPhyStatistics.SelectedNode = tvPhyStatistics.Nodes[selectedPhyIndex];
            tvPhyStatistics.Focus();
        }

        /// <summary>
        /// Runs for Cancel: edits are dropped by re-reading the link or PCM values for
        /// statisticsPhySelected. The Phy tab has no re-read here.
        /// </summary>
        void SelectGettingPhyStatistics()
        {
            int selectedPhyIndex = statisticsPhySelected;

            if (tabControl1.SelectedTab == linkStatTabPage)
            {
                GetLinkStatistics(selectedPhyIndex);
            }
            else if (tabControl1.SelectedTab == pcmStatTabPage)
            {
                GetPCMStatistics(selectedPhyIndex);
            }

            tvPhyStatistics.SelectedNode = tvPhyStatistics.Nodes[selectedPhyIndex];
            tvPhyStatistics.Focus();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            SelectSettingPhyStatistics();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            SelectGettingPhyStatistics();
        }

        private void tvPhyStatistics_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The node's index within its parent's collection is taken as the port number.
            SelectPhyStatistics(e.Node.Index);
        }

        private void ctxmnuStatRefresh_Click(object sender, System.EventArgs e)
        {
            // Delegates to the View Refresh menu handler with null arguments.
            mnuViewRefresh_Click(null, null);
        }

        #endregion
    }
}
