/*
 * Handles the main form's user events for digitizing landmarks on sample images and for browsing
 * analysis results. Clicks on the digitizer picture box are read according to the DrawingMode
 * string. They add, move or flag landmarks of the selected sample (sel), join two landmarks into a
 * vector or guideline, or set scalebar endpoints. Two-click tools share the fields step (-1
 * waiting for the first click, 1 waiting for the second), nearestLM and highlightLM, and reset
 * them once the second click succeeds. Context menus are attached to the picture box only while
 * shown, and their item handlers act on the index captured at right-click time. Most edits end
 * with FindInapplicableVectors, RefreshImage1 and SourceDataChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGMA_v._0._2 {

    public partial class Form1 : Form {

        /// <summary>
        /// Divides the click position by zoom to turn displayed pixels into image coordinates.
        /// MousePosition is kept separately because the context menus are placed in screen
        /// coordinates.
        /// </summary>
        private void pbDigitizer_MouseClick(object sender, MouseEventArgs e) {

            double X, Y;
            // Example: with zoom 2, a click at pixel 300 on the control stores 150 in image space.
            X = Convert.ToDouble(e.X) / zoom;
            Y = Convert.ToDouble(e.Y) / zoom;
            // Screen coordinates are used here because ContextMenuStrip.Show(int, int) places the
            // menu on the screen, while e.X and e.Y are relative to the picture box.
            int X_0 = Control.MousePosition.X;
            int Y_0 = Control.MousePosition.Y;

            // Any DrawingMode value not listed below falls to the default branch and only shows an
            // error box.
            switch (DrawingMode) {
                case "PlotLM":
                    if (e.Button == MouseButtons.Left) {
                        // Xdig, Ydig, missing and inapplicable are parallel lists indexed by
                        // landmark number. Appending to all four keeps their lengths equal. The
                        // new landmark's index is Count - 1, which is filled in next.
                        Sample[sel].Xdig.Add(0);
                        Sample[sel].Ydig.Add(0);
                        Sample[sel].missing.Add(false);
                        Sample[sel].inapplicable.Add(false);
                        Sample[sel].Xdig[Sample[sel].Xdig.Count - 1] = X;
                        Sample[sel].Ydig[Sample[sel].Ydig.Count - 1] = Y;
                        Sample[sel].missing[Sample[sel].Xdig.Count - 1] = false;
                        Sample[sel].inapplicable[Sample[sel].Xdig.Count - 1] = false;
                        RefreshImage1();
                        Refresh_lbSample();
                        SourceDataChanged();
                    }
                    else if (e.Button == MouseButtons.Right) {
                        // Unlike the other modes, this call passes the coordinates converted to
                        // int, which Convert.ToInt32 rounds half to even. The menu opens only when
                        // a landmark was found, and nearestLM stays set so the menu's item handler
                        // knows which landmark to change.
                        nearestLM = FindNearestLM(Convert.ToInt32(X), Convert.ToInt32(Y));
                        if (nearestLM > -1) {
                            // The menu is attached just for this showing. cmsDigitizerPB_Closed
                            // sets it back to null, so an ordinary right click elsewhere on the
                            // picture box opens nothing.
                            pbDigitizer.ContextMenuStrip = cmsDigitizerPB;
                            cmsDigitizerPB.Show(X_0, Y_0);
                        }
                    }
                    break;

                case "MoveLM":
                    if (e.Button == MouseButtons.Left) {
                        // The first click picks the nearest landmark and highlights it, and the
                        // second click moves it. If the first click finds no landmark (-1), step
                        // stays -1 and the next click tries again.
                        if (step == -1) {
                            nearestLM = FindNearestLM(X, Y);
                            if (nearestLM > -1) {
                                // highlightLM is cleared whenever a two-click operation completes,
                                // so the appended entry at index 0 ends up holding the picked
                                // landmark.
                                highlightLM.Add(0);
                                highlightLM[0] = nearestLM;
                                step = 1;
                                RefreshImage1();
                            }
                        }
                        else if (step == 1) {
                            // The second click places the picked landmark exactly at the click
                            // point, with no nearest-landmark search.
                            Sample[sel].Xdig[nearestLM] = X;
                            Sample[sel].Ydig[nearestLM] = Y;
                            step = -1;
                            nearestLM = -1;
                            highlightLM.Clear();
                            RefreshImage1();
                            SourceDataChanged();
                        }
                    }
                    break;

                case "PlotVect":
                    if (e.Button == MouseButtons.Left) {
                        if (step == -1) {
                            nearestLM = FindNearestLM(X, Y);
                            if (nearestLM > -1) {
                                highlightLM.Add(0);
                                highlightLM[0] = nearestLM;
                                step = 1;
                                RefreshImage1();
                            }
                        }
                        else if (step == 1) {
                            // If the second click finds no landmark, step stays 1 and the first
                            // pick stays highlighted, waiting for another try.
                            int nearestLM2 = FindNearestLM(X, Y);
                            if (nearestLM2 > -1) {
                                bool createVector = false;
                                // Pairs are compared unordered through min and max, so picking 5
                                // then 2 matches an existing vector between 2 and 5. createVector
                                // becomes true when such a match exists, and a new vector is added
                                // only while it stays false.
                                int low = Math.Min(nearestLM, nearestLM2);
                                int high = Math.Max(nearestLM, nearestLM2);
                                for (int i = 0; i < Vector.Count; i++) {
                                    if (Math.Min(Vector[i].lm1, Vector[i].lm2) == low && Math.Max(Vector[i].lm1, Vector[i].lm2) == high)
                                        createVector = true;
                                }
                                if (!createVector) {
                                    // The name uses 1-based landmark numbers: indices 0 and 3 give
                                    // "1 - 4". vectorSel then points to the new vector.
                                    Vector.Add(new VectorClass() { lm1 = nearestLM, lm2 = nearestLM2, name = string.Format("{0} - {1}", (nearestLM + 1), (nearestLM2 + 1)) });
                                    vectorSel = Vector.Count - 1;
                                }
                                nearestLM = -1;
                                step = -1;
                                highlightLM.Clear();
                                // Reruns FindInapplicableVectors because the set of vectors may
                                // have changed.
                                FindInapplicableVectors();
                                RefreshImage1();
                                SourceDataChanged();
                            }
                        }
                    }
                    else if (e.Button == MouseButtons.Right) {
                        // Right click in vector mode finds the nearest vector and shows the vector
                        // menu for it. When none is found, the highlight is still cleared and the
                        // image redrawn, so any old highlight disappears.
                        nearestVector = FindNearestVector(X, Y);
                        highlightVectors.Clear();
                        if (nearestVector > -1) {
                            highlightVectors.Add(nearestVector);
                            RefreshImage1();
                            pbDigitizer.ContextMenuStrip = cmsDigitizerPBVector;
                            cmsDigitizerPBVector.Show(X_0, Y_0);
                        }
                        else {
                            RefreshImage1();
                        }
                    }
                    break;

                // The first click sets scalebar point 1 and the second sets point 2 for the
                // selected sample. There is no landmark search, so every left click advances the
                // step.
                case "PlotScalebar":
                    if (e.Button == MouseButtons.Left) {
                        if (step == -1) {
                            Sample[sel].ScalebarX1 = X;
                            Sample[sel].ScalebarY1 = Y;
                            step = 1;
                            RefreshImage1();
                            SourceDataChanged();
                        }
                        else if (step == 1) {
                            Sample[sel].ScalebarX2 = X;
                            Sample[sel].ScalebarY2 = Y;
                            step = -1;
                            RefreshImage1();
                            SourceDataChanged();
                        }
                    }
                    break;

                case "PlotGuideline":
                    if (e.Button == MouseButtons.Left) {
                        if (step == -1) {
                            nearestLM = FindNearestLM(X, Y);
                            if (nearestLM > -1) {
                                highlightLM.Add(0);
                                highlightLM[0] = nearestLM;
                                step = 1;
                                RefreshImage1();
                            }
                        }
                        else if (step == 1) {
                            // A guideline needs both a second landmark and an integer in
                            // tbPlotGuideline. If either fails, nothing is reset: step stays 1, so
                            // the text can be corrected and the click repeated. There is no
                            // duplicate check here, unlike for vectors.
                            int nearestLM2 = FindNearestLM(X, Y);
                            int steps;
                            if (nearestLM2 > -1 && int.TryParse(tbPlotGuideline.Text, out steps)) {
                                Guideline.Add(new GuidelineClass() { lm1 = nearestLM, lm2 = nearestLM2, steps = steps });
                                nearestLM = -1;
                                step = -1;
                                highlightLM.Clear();
                                FindInapplicableVectors();
                                RefreshImage1();
                                SourceDataChanged();
                            }
                        }
                    }
                    break;

                default:
                    // Reached for any DrawingMode not handled above.
                    MessageBox.Show("Error!");
                    break;
            }
        }

        /// <summary>
        /// Detaches the menu so it only appears when the click handler attaches it again.
        /// </summary>
        private void cmsDigitizerPB_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            pbDigitizer.ContextMenuStrip = null;
        }

        /// <summary>
        /// Acts on nearestLM, captured at the right click. "Normal" clears both flags, while
        /// "Missing" and "Inapplicable" each set only their own flag. Any other item text skips the
        /// switch but still reruns FindInapplicableVectors and redraws.
        /// </summary>
        private void cmsDigitizerPB_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Text) {
                case "Normal":
                    Sample[sel].missing[nearestLM] = false;
                    Sample[sel].inapplicable[nearestLM] = false;
                    SourceDataChanged();
                    break;
                case "Missing":
                    Sample[sel].missing[nearestLM] = true;
                    SourceDataChanged();
                    break;
                case "Inapplicable":
                    Sample[sel].inapplicable[nearestLM] = true;
                    SourceDataChanged();
                    break;
                case "Remove":
                    // Removing one index from all four parallel lists keeps them aligned. Every
                    // later landmark's index drops by one.
                    Sample[sel].Xdig.RemoveAt(nearestLM);
                    Sample[sel].Ydig.RemoveAt(nearestLM);
                    Sample[sel].missing.RemoveAt(nearestLM);
                    Sample[sel].inapplicable.RemoveAt(nearestLM);
                    Refresh_lbSample();
                    SourceDataChanged();
                    break;
            }
            FindInapplicableVectors();
            RefreshImage1();
        }

        private void cmsDigitizerPBVector_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            pbDigitizer.ContextMenuStrip = null;
        }

        private void cmsDigitizerPBVector_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Text) {
                case "Inapplicable":
                    // forcedInappl holds the sample indices for which this vector is marked
                    // inapplicable. Choosing "Inapplicable" toggles the current sample in or out
                    // of that list.
                    if (Vector[nearestVector].forcedInappl.Contains(sel)) {
                        Vector[nearestVector].forcedInappl.Remove(sel);
                    }
                    else {
                        // Appending 0 and then overwriting the last slot adds sel at the end of
                        // the list.
                        Vector[nearestVector].forcedInappl.Add(0);
                        Vector[nearestVector].forcedInappl[Vector[nearestVector].forcedInappl.Count - 1] = sel;
                    }
                    SourceDataChanged();
                    break;
                case "Remove Vector":
                    // Deleting a vector shifts later vector indices down. nearestVector is reset
                    // to -1 after the switch.
                    Vector.RemoveAt(nearestVector);
                    SourceDataChanged();
                    break;
            }
            nearestVector = -1;
            highlightVectors.Clear();
            FindInapplicableVectors();
            RefreshImage1();
        }

        private void cmsLBSample1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Text) {
                // Copies the forced-inapplicable marks of the right-clicked sample
                // (lbSample1Select) to the current sample. For each vector, sel is added or
                // removed so its membership matches the source sample. Example: a vector with {2},
                // source 2 and sel 4 becomes {2, 4}.
                case "Import Inapplicables":
                    if (lbSample1Select > -1) {
                        for (int i = 0; i < Vector.Count; i++) {
                            if (Vector[i].forcedInappl.Contains(lbSample1Select) && !Vector[i].forcedInappl.Contains(sel)) {
                                Vector[i].forcedInappl.Add(0);
                                Vector[i].forcedInappl[Vector[i].forcedInappl.Count - 1] = sel;
                            }
                            else if (!Vector[i].forcedInappl.Contains(lbSample1Select) && Vector[i].forcedInappl.Contains(sel)) {
                                Vector[i].forcedInappl.Remove(sel);
                            }
                        }
                        lbSample1Select = -1;
                        FindInapplicableVectors();
                        RefreshImage1();
                        SourceDataChanged();
                    }
                    break;
                case "Remove Sample":
                    if (lbSample1Select > -1) {
                        // After a sample is removed, later sample indices shift down, so
                        // forcedInappl entries are renumbered. Entries equal to the removed index
                        // are deleted, and j-- makes the loop re-examine the element that moved
                        // into slot j. Greater entries are decremented. Example: removing sample 1
                        // from {0, 1, 3} gives {0, 2}.
                        Sample.RemoveAt(lbSample1Select);
                        for (int i = 0; i < Vector.Count; i++) {
                            for (int j = 0; j < Vector[i].forcedInappl.Count; j++) {
                                if (Vector[i].forcedInappl[j] == lbSample1Select) {
                                    Vector[i].forcedInappl.RemoveAt(j);
                                    j--;
                                }
                                else if (Vector[i].forcedInappl[j] > lbSample1Select)
                                    Vector[i].forcedInappl[j]--;
                            }
                        }
                        // Keeps sel on the same sample when an earlier one is removed. If the
                        // selected sample itself is removed, the previous one becomes selected,
                        // and sel 0 stays 0.
                        if (sel > 0 && sel >= lbSample1Select)
                            sel--;
                        lbSample1Select = -1;
                        FindInapplicableVectors();
                        SelChanged();
                        Refresh_lbSample();
                        SourceDataChanged();
                    }
                    break;
            }
        }

        private void cmsLBVectors1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            // lbVectorsSelect is set by a right mouse-down on lbVectors. It is -1 when the press
            // was not over an item, and is reset to -1 after each use.
            if (lbVectorsSelect < 0)
                return;
            switch (e.ClickedItem.Text) {
                case "Normal":
                    // Unlike the picture-box vector menu, "Normal" and "Inapplicable" here set the
                    // state rather than toggle it.
                    if (Vector[lbVectorsSelect].forcedInappl.Contains(sel))
                        Vector[lbVectorsSelect].forcedInappl.Remove(sel);
                    SourceDataChanged();
                    break;
                case "Inapplicable":
                    if (!Vector[lbVectorsSelect].forcedInappl.Contains(sel))
                        Vector[lbVectorsSelect].forcedInappl.Add(sel);
                    SourceDataChanged();
                    break;
                case "Remove":
                    Vector.RemoveAt(lbVectorsSelect);
                    SourceDataChanged();
                    break;
            }
            lbVectorsSelect = -1;
            FindInapplicableVectors();
            RefreshImage1();
            Refresh_lbVectors();
        }

        private void lbSample1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right)
                lbSample1Select = lbSample1.IndexFromPoint(e.X, e.Y);
        }

        private void bAnalyze_Click(object sender, EventArgs e) {
            // Nothing happens unless CheckData passes. The three calculations then run in this
            // order, and setting Parent adds the result tab pages to tabControl1 so they become
            // visible.
            if (CheckData()) {

                ConvertToShapes();
                CompareVectors();
                CalculateCorrelations();

                tpVectorComparison.Parent = tabControl1;
                tpPairwiseAnalysis.Parent = tabControl1;
                tpNexus.Parent = tabControl1;

                // Single-vector character counts use Vector.Count, while pairwise counts use
                // pairVectors.Count.
                tbNCharAppl.Text = Convert.ToString(Vector.Count);
                tbNCharSSca.Text = Convert.ToString(Vector.Count);
                tbNCharSAng.Text = Convert.ToString(Vector.Count);
                tbNCharPSca.Text = Convert.ToString(pairVectors.Count);
                tbNCharPAng.Text = Convert.ToString(pairVectors.Count);
                tbNCharPVec.Text = Convert.ToString(pairVectors.Count);
                tbWeightVectAppl.Text = Convert.ToString(1);
                // Single-vector weights default to 0.1111111 rounded to 5 places. Pairwise weights
                // are scaled by Vector.Count / pairVectors.Count, so a pairwise block's weights
                // add up to the same total as a single-vector block. Example: 4 vectors and 6
                // pairs give 0.1111111 * 4 / 6, which rounds to 0.07407.
                tbWeightSingScal.Text = Convert.ToString(DoubleRound(0.1111111, 5));
                tbWeightSingAngl.Text = Convert.ToString(DoubleRound(0.1111111, 5));
                tbWeightScalRat.Text = Convert.ToString(DoubleRound(0.1111111 * Vector.Count / pairVectors.Count, 5));
                tbWeightPairAngl.Text = Convert.ToString(DoubleRound(0.1111111 * Vector.Count / pairVectors.Count, 5));
                tbWeightVectDiff.Text = Convert.ToString(DoubleRound(0.1111111 * Vector.Count / pairVectors.Count, 5));

                // Default column count for the plot-all view is the rounded square root of the
                // sample count. Example: 10 samples give 3.16, which rounds to 3.
                tbPlotAllCols.Text = Convert.ToString(Math.Round(Math.Sqrt(Sample.Count)));

                comboBoxPairDraw1.Items.Clear();
                comboBoxPairDraw2.Items.Clear();
                comboBoxPairDraw3.Items.Clear();
                comboBoxPairDraw4.Items.Clear();
                comboBoxPairDraw5.Items.Clear();
                for (int i = 0; i < Sample.Count; i++) {
                    comboBoxPairDraw1.Items.Add(string.Format("{0}: {1}", (i + 1), Sample[i].name));
                    comboBoxPairDraw2.Items.Add(string.Format("{0}: {1}", (i + 1), Sample[i].name));
                    comboBoxPairDraw3.Items.Add(string.Format("{0}: {1}", (i + 1), Sample[i].name));
                    comboBoxPairDraw4.Items.Add(string.Format("{0}: {1}", (i + 1), Sample[i].name));
                    comboBoxPairDraw5.Items.Add(string.Format("{0}: {1}", (i + 1), Sample[i].name));
                }
                // The five drawing combo boxes default to the first five samples, each only when
                // that many samples exist.
                if (Sample.Count > 0)
                    comboBoxPairDraw1.SelectedIndex = 0;
                if (Sample.Count > 1)
                    comboBoxPairDraw2.SelectedIndex = 1;
                if (Sample.Count > 2)
                    comboBoxPairDraw3.SelectedIndex = 2;
                if (Sample.Count > 3)
                    comboBoxPairDraw4.SelectedIndex = 3;
                if (Sample.Count > 4)
                    comboBoxPairDraw5.SelectedIndex = 4;
            }
        }

        private void cbNumb_CheckedChanged(object sender, EventArgs e) {
            RefreshImage1();
        }

        private void cbLand_CheckedChanged(object sender, EventArgs e) {
            RefreshImage1();
        }

        private void cbPict_CheckedChanged(object sender, EventArgs e) {
            RefreshImage1();
        }

        private void cbVect_CheckedChanged(object sender, EventArgs e) {
            RefreshImage1();
        }

        private void cbGuidelines_CheckedChanged(object sender, EventArgs e) {
            RefreshImage1();
        }

        private void lbVectors_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right)
                lbVectorsSelect = lbVectors.IndexFromPoint(e.X, e.Y);
        }

        private void lbVectors_SelectedIndexChanged(object sender, EventArgs e) {
            // Selecting a vector shows its name for editing and redraws with vectorSel as the
            // current vector.
            vectorSel = lbVectors.SelectedIndex;
            tbVectorName.Text = Vector[vectorSel].name;
            RefreshImage1();
        }

        private void tbVectorName_Leave(object sender, EventArgs e) {
            // The edited name is written back to vector vectorSel only when the text box loses
            // focus.
            Vector[vectorSel].name = tbVectorName.Text;
            Refresh_lbVectors();
        }

        private void tbScale_Leave(object sender, EventArgs e) {
            if (Sample.Count > 0) {
                try {
                    // Commas are replaced with dots and the text is parsed with nfi, so "2,5" and
                    // "2.5" both give 2.5. If parsing fails, the box shows the stored length
                    // again.
                    Sample[sel].ScalebarLength = Convert.ToDouble(tbScale.Text.Replace(",", "."), nfi);
                }
                catch (Exception) {
                    tbScale.Text = Convert.ToString(Sample[sel].ScalebarLength);
                }
            }
        }

        private void bSelectSampleGroupColor_Click(object sender, EventArgs e) {
            if (colorDialogSampleGroup.ShowDialog() == DialogResult.OK) {
                try {
                    // Any exception from indexing the group or redrawing the button is swallowed.
                    group[Sample[sel].group].color = colorDialogSampleGroup.Color;
                    bSelectSampleGroupColor_Draw();
                }
                catch (Exception) {
                }
            }
        }

        private void comboBoxGroup_TextUpdate(object sender, EventArgs e) {
            // The last item of comboBoxGroup works as an "add group" entry (see
            // SelectionChangeCommitted). Typed text renames the group at comboBoxGroupIndex unless
            // the selection or that index is the last entry. While SelectedIndex is -1 during
            // typing, the last remembered index is used.
            if (comboBoxGroup.SelectedIndex != comboBoxGroup.Items.Count - 1 &&
                !(comboBoxGroupIndex == comboBoxGroup.Items.Count - 1)) {
                if (comboBoxGroup.SelectedIndex > -1)
                    comboBoxGroupIndex = comboBoxGroup.SelectedIndex;
                group[comboBoxGroupIndex].name = comboBoxGroup.Text;
            }
        }

        private void comboBoxGroup_SelectionChangeCommitted(object sender, EventArgs e) {
            if (comboBoxGroup.SelectedIndex == comboBoxGroup.Items.Count - 1) {
                // Choosing the last entry appends a red group named after the item count, then
                // rebuilds the list. Example: 3 items (two groups plus the add entry) give "Group
                // 3".
                group.Add(new SampleGroupClass() { name = string.Format("Group {0}", comboBoxGroup.Items.Count), color = Color.FromArgb(255, 0, 0) });
                comboBoxGroup_Refresh(comboBoxGroup.SelectedIndex);
            }
        }

        private void comboBoxGroup_DropDown(object sender, EventArgs e) {
            comboBoxGroup_Refresh(comboBoxGroup.SelectedIndex);
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e) {
            // Choosing a real group assigns it to the selected sample. The "add" entry is skipped
            // here.
            if (Sample.Count > 0 && comboBoxGroup.SelectedIndex != comboBoxGroup.Items.Count - 1) {
                Sample[sel].group = comboBoxGroup.SelectedIndex;
                bSelectSampleGroupColor_Draw();
            }

        }

        private void lbSample2_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // A left click in lbSample2 changes the selected sample used by the vector
                // comparison view.
                sel = lbSample2.SelectedIndex;
                tpVectorComparisonRefresh();
            }
        }

        private void trackBarRotate_Scroll(object sender, EventArgs e) {
            ShapeTransformation();
            pbVectorCompRefresh();
        }

        private void trackBarZoom_Scroll(object sender, EventArgs e) {
            // Zoom grows tenfold every 50 track-bar steps: value 0 gives 0.1, 50 gives 1 and 100
            // gives 10.
            f3Zoom = Math.Pow(10, Convert.ToDouble(trackBarZoom.Value) / 50.0) / 10.0;
            ShapeTransformation();
            pbVectorCompRefresh();
        }

        private void tbLineWdth_TextChanged(object sender, EventArgs e) {
            try {
                // Convert.ToInt32 throws on text that is not a number, including empty text. The
                // handler then restores the last valid width, and that assignment raises
                // TextChanged again with valid text.
                f3VectWdth = Convert.ToInt32(tbLineWdth.Text);
                pbVectorCompRefresh();
            }
            catch (Exception) {
                tbLineWdth.Text = Convert.ToString(f3VectWdth);
            }
        }

        private void bPlotAll_Click(object sender, EventArgs e) {
            int nCols;
            // Text that is not a number, or a column count below 1, stops here. Otherwise the f3
            // fields are set before the FormPlotAll window is created, with this form as its
            // owner.
            if (!int.TryParse(tbPlotAllCols.Text, out nCols) || nCols < 1)
                return;
            f3nCols = nCols;
            f3Res = Convert.ToInt32(tbResolution.Text);
            f3Angl = trackBarRotate.Value;
            f3LM = cbLand2.Checked;
            f3Vect = cbVect2.Checked;
            f3Numb = cbNumb2.Checked;

            FormPlotAll plotAllWindow = new FormPlotAll();
            plotAllWindow.Owner = this;
            plotAllWindow.Show();
        }

        private void tbResolution_TextChanged(object sender, EventArgs e) {
            try {
                // Same restore-on-failure pattern as tbLineWdth: invalid text is replaced by the
                // last valid resolution.
                f3Res = Convert.ToInt32(tbResolution.Text);
            }
            catch (Exception) {
                tbResolution.Text = Convert.ToString(f3Res);
            }
        }

        private void cbVect2_CheckedChanged(object sender, EventArgs e) {
            pbVectorCompRefresh();
        }

        private void cbLand2_CheckedChanged(object sender, EventArgs e) {
            pbVectorCompRefresh();
        }

        private void cbNumb2_CheckedChanged(object sender, EventArgs e) {
            pbVectorCompRefresh();
        }

        private void dgwPairwise_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex > -1) {
                // The grid's "ID" column is 1-based, so subtracting 1 gives the pair index. Each
                // picture box draws the sample chosen in its own combo box for that pair.
                int row = Convert.ToInt32(dgwPairwise.Rows[e.RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw1.Image = pbPairDrawRefresh(pbPairDraw1.Width, pbPairDraw1.Height, comboBoxPairDraw1.SelectedIndex, row);
                pbPairDraw2.Image = pbPairDrawRefresh(pbPairDraw2.Width, pbPairDraw2.Height, comboBoxPairDraw2.SelectedIndex, row);
                pbPairDraw3.Image = pbPairDrawRefresh(pbPairDraw3.Width, pbPairDraw3.Height, comboBoxPairDraw3.SelectedIndex, row);
                pbPairDraw4.Image = pbPairDrawRefresh(pbPairDraw4.Width, pbPairDraw4.Height, comboBoxPairDraw4.SelectedIndex, row);
                pbPairDraw5.Image = pbPairDrawRefresh(pbPairDraw5.Width, pbPairDraw5.Height, comboBoxPairDraw5.SelectedIndex, row);
                pbPairCorrPlotRefresh(row, pairwiseMode);
            }
        }

        private void bPairwiseScalars_Click(object sender, EventArgs e) {
            // pairwiseMode selects scalars (1), angles (2) or vectors (3). It is passed to
            // RefreshCorrTable here and to pbPairCorrPlotRefresh on row clicks.
            pairwiseMode = 1;
            PairwiseModeChanged();
            RefreshCorrTable(pairwiseMode);
        }

        private void bPairwiseAngles_Click(object sender, EventArgs e) {
            pairwiseMode = 2;
            PairwiseModeChanged();
            RefreshCorrTable(pairwiseMode);
        }

        private void bPairwiseVectors_Click(object sender, EventArgs e) {
            pairwiseMode = 3;
            PairwiseModeChanged();
            RefreshCorrTable(pairwiseMode);
        }

        private void comboBoxPairDraw1_SelectedIndexChanged(object sender, EventArgs e) {
            // Redraws only this one box, and only when a grid row is selected to supply the pair
            // index.
            if (dgwPairwise.SelectedCells.Count > 0) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.SelectedCells[0].RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw1.Image = pbPairDrawRefresh(pbPairDraw1.Width, pbPairDraw1.Height, comboBoxPairDraw1.SelectedIndex, row);
            }
        }

        private void comboBoxPairDraw2_SelectedIndexChanged(object sender, EventArgs e) {
            if (dgwPairwise.SelectedCells.Count > 0) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.SelectedCells[0].RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw2.Image = pbPairDrawRefresh(pbPairDraw2.Width, pbPairDraw2.Height, comboBoxPairDraw2.SelectedIndex, row);
            }
        }

        private void comboBoxPairDraw3_SelectedIndexChanged(object sender, EventArgs e) {
            if (dgwPairwise.SelectedCells.Count > 0) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.SelectedCells[0].RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw3.Image = pbPairDrawRefresh(pbPairDraw3.Width, pbPairDraw3.Height, comboBoxPairDraw3.SelectedIndex, row);
            }
        }

        private void comboBoxPairDraw4_SelectedIndexChanged(object sender, EventArgs e) {
            if (dgwPairwise.SelectedCells.Count > 0) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.SelectedCells[0].RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw4.Image = pbPairDrawRefresh(pbPairDraw4.Width, pbPairDraw4.Height, comboBoxPairDraw4.SelectedIndex, row);
            }
        }

        private void comboBoxPairDraw5_SelectedIndexChanged(object sender, EventArgs e) {
            if (dgwPairwise.SelectedCells.Count > 0) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.SelectedCells[0].RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw5.Image = pbPairDrawRefresh(pbPairDraw5.Width, pbPairDraw5.Height, comboBoxPairDraw5.SelectedIndex, row);
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
            // Panel1 is split into five equal columns. Each picture box is w - 1 wide and h - 30
            // tall, leaving a strip where its combo box sits 4 px in. Example: a 1000 by 300 panel
            // gives w 200, boxes at x 0 to 800 that are 199 wide and 270 tall, and combo boxes at
            // y 272 that are 192 wide.
            int w = splitContainer1.Panel1.Width / 5;
            int h = splitContainer1.Panel1.Height;
            pbPairDraw1.Location = new Point(0, 0);
            pbPairDraw2.Location = new Point(w, 0);
            pbPairDraw3.Location = new Point(w * 2, 0);
            pbPairDraw4.Location = new Point(w * 3, 0);
            pbPairDraw5.Location = new Point(w * 4, 0);

            pbPairDraw1.Width = w - 1;
            pbPairDraw2.Width = w - 1;
            pbPairDraw3.Width = w - 1;
            pbPairDraw4.Width = w - 1;
            pbPairDraw5.Width = w - 1;

            pbPairDraw1.Height = h - 30;
            pbPairDraw2.Height = h - 30;
            pbPairDraw3.Height = h - 30;
            pbPairDraw4.Height = h - 30;
            pbPairDraw5.Height = h - 30;

            comboBoxPairDraw1.Location = new Point(4, h - 28);
            comboBoxPairDraw2.Location = new Point(w + 4, h - 28);
            comboBoxPairDraw3.Location = new Point(w * 2 + 4, h - 28);
            comboBoxPairDraw4.Location = new Point(w * 3 + 4, h - 28);
            comboBoxPairDraw5.Location = new Point(w * 4 + 4, h - 28);

            comboBoxPairDraw1.Width = w - 8;
            comboBoxPairDraw2.Width = w - 8;
            comboBoxPairDraw3.Width = w - 8;
            comboBoxPairDraw4.Width = w - 8;
            comboBoxPairDraw5.Width = w - 8;

            // Sets splitContainer2's splitter distance to its width minus its height, leaving the
            // second panel roughly square.
            splitContainer2.SplitterDistance = splitContainer2.Width - splitContainer2.Height;

            // Uses CurrentCell, unlike the combo-box handlers, to redraw all five boxes and the
            // correlation plot at the new sizes.
            if (dgwPairwise.CurrentCell != null) {
                int row = Convert.ToInt32(dgwPairwise.Rows[dgwPairwise.CurrentCell.RowIndex].Cells["ID"].Value) - 1;
                pbPairDraw1.Image = pbPairDrawRefresh(pbPairDraw1.Width, pbPairDraw1.Height, comboBoxPairDraw1.SelectedIndex, row);
                pbPairDraw2.Image = pbPairDrawRefresh(pbPairDraw2.Width, pbPairDraw2.Height, comboBoxPairDraw2.SelectedIndex, row);
                pbPairDraw3.Image = pbPairDrawRefresh(pbPairDraw3.Width, pbPairDraw3.Height, comboBoxPairDraw3.SelectedIndex, row);
                pbPairDraw4.Image = pbPairDrawRefresh(pbPairDraw4.Width, pbPairDraw4.Height, comboBoxPairDraw4.SelectedIndex, row);
                pbPairDraw5.Image = pbPairDrawRefresh(pbPairDraw5.Width, pbPairDraw5.Height, comboBoxPairDraw5.SelectedIndex, row);
                pbPairCorrPlotRefresh(row, pairwiseMode);
            }
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e) {

        }
    }
}
