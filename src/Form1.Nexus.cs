/*
 * Exports the loaded samples and their vector-derived characters as NEXUS text files, either for
 * PAUP or for MrBayes, and adds the About box and the form's disposal. Both export handlers follow
 * the same path. They pad every sample name to the width of the longest and store it in each
 * sample's nameAligned, so this shared state changes on every export. They add up a character
 * count from the checked feature boxes and write a bracketed header that spells each character's
 * number digit by digit. They then write one matrix row per sample, coding each feature through
 * MatrixCode or sentinel symbols, and finish with program-specific blocks.
 */
using VGMA_v._0._2.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VGMA_v._0._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes a PAUP-style NEXUS file with taxa, characters, paup and assumptions blocks. The
        /// matrix columns come in a fixed order: applicability, single scalar, single angle, scalar
        /// ratio, pair angle, vector difference. The weight ranges in the assumptions block depend
        /// on that same order.
        /// </summary>
        private void bNexusPAUP_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The filter lists .txt first, and FilterIndex is one-based, so index 0 also ends up
            // selecting the txt filter.
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Collects every name length so the widest name sets the padding width. With no
                // samples, Max throws InvalidOperationException before any file is created.
                List<int> maxNameLength = new List<int>();
                for (int i = 0; i < Sample.Count; i++)
                {
                    maxNameLength.Add(Sample[i].name.Length);
                }
                int maxName = maxNameLength.Max();
                for (int i = 0; i < Sample.Count; i++)
                {
                    string addName = Sample[i].name;
                    // Pads with trailing spaces up to the widest name, so that every row's
                    // character columns start at the same offset. Example: with names "ab" and
                    // "abcd", "ab" becomes "ab  ".
                    for (int j = 0; j < (maxName - Sample[i].name.Length); j++)
                    {
                        addName = addName + " ";
                    }
                    Sample[i].nameAligned = addName;
                }

                // Creates or overwrites the chosen file. The writer is only closed at the end of
                // this branch.
                StreamWriter swNexus = new StreamWriter(saveFileDialog1.FileName);

                int numberOfSamples = Sample.Count;
                // Each checked vector-level block adds one character per vector, and each checked
                // pair-level block adds one per vector pair. Example: 3 vectors, 2 pairs, with
                // applicability, single scalar and pair angle checked, gives 3 + 3 + 2 = 8.
                int numberOfCharacters = 0;
                if (cbVectApplicabl.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbSingScal.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbSingAngl.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbScalRat.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }
                if (cbPairAngl.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }
                if (cbVectDiff.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }


                swNexus.WriteLine("#Nexus");
                swNexus.WriteLine("");
                swNexus.WriteLine("begin taxa;");
                swNexus.WriteLine("");
                swNexus.WriteLine("dimensions ntax=" + numberOfSamples + ";");
                swNexus.WriteLine("");
                swNexus.WriteLine("TaxLabels");
                for (int i = 0; i < Sample.Count; i++)
                {
                    // Spaces, '=', parentheses, commas and hyphens all become underscores, so the
                    // padding spaces turn into underscores too, and every label keeps the common
                    // width. Example: "A b(1)" becomes "A_b_1_".
                    string nameWithoutSpecialCharacters = Sample[i].nameAligned.Replace(" ", "_").Replace("=", "_").Replace("(", "_").Replace(")", "_").Replace(",", "_").Replace("-", "_");
                    swNexus.WriteLine(nameWithoutSpecialCharacters);
                }
                swNexus.WriteLine(";");
                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.WriteLine("");
                swNexus.WriteLine("");

                //datablock
                swNexus.WriteLine("begin characters;");
                swNexus.WriteLine("");
                swNexus.WriteLine("dimensions nchar=" + numberOfCharacters + ";");
                swNexus.WriteLine("");
                // Declares symbols 0 to 9, so every code that MatrixCode returns has to be a
                // single digit for the matrix to parse.
                swNexus.WriteLine("format missing=? gap=- datatype=standard symbols= \" 0 1 2 3 4 5 6 7 8 9\";");
                swNexus.WriteLine("");
                swNexus.WriteLine("Matrix");

                // One header row per decimal digit of the character numbers. The count comes from
                // RoundUp applied to log10 of the character total.
                int theNumberOfRows = RoundUp(Math.Log10(numberOfCharacters));
                int[,] transposedMatrixOfCharacterNumberIdentifiers = new int[theNumberOfRows, numberOfCharacters];

                for (int i = 0; i < numberOfCharacters; i++)
                {
                    int j = 0;
                    while (j < theNumberOfRows)
                    {
                        // Row j holds digit j of the one-based character number, with the units in
                        // row 0. Example, character 25 (i = 24): for j = 0, 25 % 10 = 5 and 5 / 1
                        // = 5; for j = 1, 25 % 100 = 25 and 25 / 10 = 2, by integer division.
                        int decimaltemp = (i + 1) % Convert.ToInt32(Math.Pow(10, j + 1));
                        int identifiertemp = decimaltemp / Convert.ToInt32(Math.Pow(10, j));
                        transposedMatrixOfCharacterNumberIdentifiers[j, i] = identifiertemp;
                        j++;

                    }
                }

                for (int i = 0; i < theNumberOfRows; i++)
                {
                    StringBuilder line = new StringBuilder();
                    line.Append("[");
                    // "[" plus nameAligned.Length - 1 spaces takes up exactly the name width, so
                    // each " digit" pair below lines up over the " code" pair in the sample rows.
                    for (int j = 0; j < Sample[0].nameAligned.Length - 1; j++)
                    {
                        line.Append(" ");
                    }
                    for (int j = 0; j < numberOfCharacters; j++)
                    {
                        // Reads the rows from last to first, so the most significant digit is
                        // printed on top and each column reads downward as the character number.
                        line.Append(" ").Append(Convert.ToString(transposedMatrixOfCharacterNumberIdentifiers[theNumberOfRows - i - 1,j]));
                    }
                    line.Append("]");
                    swNexus.WriteLine(line.ToString());
                }

                //sample data block
                for (int i = 0; i < Sample.Count; i++)
                {
                    string nameWithoutSpecialCharacters = Sample[i].nameAligned.Replace(" ", "_").Replace("=", "_").Replace("(", "_").Replace(")", "_").Replace(",", "_").Replace("-", "_");
                    
                    StringBuilder line = new StringBuilder()
                        .Append(nameWithoutSpecialCharacters);

                    if (cbVectApplicabl.Checked == true)
                    {
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            // Applicability code: 0 when the sample is in neither list, ? when it
                            // is in the missing list (even if also inapplicable), and 1 when it is
                            // only inapplicable.
                            if (Vector[j].missing.Contains(i) == false && Vector[j].inapplicable.Contains(i) == false)
                            {
                                line.Append(" 0");
                            } else if (Vector[j].missing.Contains(i) == true)
                            {
                                line.Append(" ?");
                            }
                            else
                            {
                                line.Append(" 1");
                            }
                        }
                    }
                    if (cbSingScal.Checked == true)
                    {
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            string num;
                            // Scalar sentinels: a value of 0 or more is coded, -1 is written as
                            // inapplicable "-", and any other negative value is written as missing
                            // "?".
                            if (Vector[j].scalar[i] >= 0)
                            {
                                // The checked radio button picks the method number 1, 2 or 3
                                // handed to MatrixCode, together with this vector's minS..maxS
                                // range. If no button is checked, the entry is "-".
                                if (rbMethodSingScal1.Checked == true)
                                {
                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingScal2.Checked == true)
                                {

                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingScal3.Checked == true)
                                {

                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 3);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else { num = " -"; }
                            } else if (Vector[j].scalar[i] == -1)
                            {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbSingAngl.Checked == true)
                    {
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            string num = " -";
                            // Angle sentinels: a value above -9 is coded, -10 gives "-", and any
                            // other value of -9 or below gives "?". The test reads angle, but the
                            // coded value is angleMidA.
                            if (Vector[j].angle[i] > -9)
                            {
                                if (rbMethodSingAngl1.Checked == true)
                                {
                                    // Method 1 codes against the fixed range -π..π, while method 2
                                    // uses this vector's own minA..maxA. Both pass 2 as the last
                                    // argument.
                                    int matrixCode = MatrixCode(Vector[j].angleMidA[i], -Math.PI, Math.PI, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingAngl2.Checked == true)
                                {

                                    int matrixCode = MatrixCode(Vector[j].angleMidA[i], Vector[j].minA, Vector[j].maxA, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingAngl3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (Vector[j].angle[i] == -10) {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbScalRat.Checked == true)
                    {
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num;
                            // A ratio is coded only when both scalars are above -1. If either one
                            // equals -1, the entry is inapplicable; any other negative value makes
                            // it missing.
                            if (pairVectors[j].v1S[i] > -1 && pairVectors[j].v2S[i] > -1)
                            {
                                if (rbMethodScalRat1.Checked == true)
                                {
                                    // The ratio v1S / v2S is placed within the pair's precomputed
                                    // scalarRmin..scalarRmax range.
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodScalRat2.Checked == true)
                                {
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodScalRat3.Checked == true)
                                {
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 3);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].v1S[i] == -1 || pairVectors[j].v2S[i] == -1) {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbPairAngl.Checked == true)
                    {
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num = " -";
                            // Pair angle sentinels: above -9 is coded, -10 gives "-", -20 gives
                            // "?", and every other value gives "-".
                            if (pairVectors[j].paAtoMean[i] > -9)
                            {
                                if (rbMethodPairAngl1.Checked == true)
                                {
                                    // Method 1 codes the angle to the mean within the fixed range
                                    // -π..π. The MrBayes export centres this range on anglMean
                                    // instead.
                                    int matrixCode = MatrixCode(pairVectors[j].paAtoMean[i], -Math.PI, Math.PI, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodPairAngl2.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].paAtoMean[i], pairVectors[j].paAmin, pairVectors[j].paAmax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodPairAngl3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].paAtoMean[i] == -10) {
                                num = " -";
                            } else if (pairVectors[j].paAtoMean[i] == -20) {
                                num = " ?";
                            } else {
                                num = " -";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbVectDiff.Checked == true)
                    {
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num = " -";
                            // Vector difference sentinels: above -1 is coded, -1 gives "-", -2
                            // gives "?", and anything else gives "-". Method 3 leaves the initial
                            // " -".
                            if (pairVectors[j].vDiff[i] > -1)
                            {
                                if (rbMethodVectDiff1.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].vDiff[i], pairVectors[j].vDiffMin, pairVectors[j].vDiffMax, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodVectDiff2.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].vDiff[i], pairVectors[j].vDiffMin, pairVectors[j].vDiffMax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodVectDiff3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].vDiff[i] == -1) {
                                num = " -";
                            } else if (pairVectors[j].vDiff[i] == -2) {
                                num = " ?";
                            } else {
                                num = " -";
                            }
                            line.Append(num);
                        }
                    }
                    
                    swNexus.WriteLine(line.ToString());
                }

                // The semicolon closes the Matrix command that was opened before the header rows.
                swNexus.WriteLine(";");
                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.WriteLine("");
                swNexus.WriteLine("");

                //paup blok
                swNexus.WriteLine("begin paup;");
                swNexus.WriteLine("");
                swNexus.WriteLine("Set tOrder = right;");
                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.WriteLine("");
                swNexus.WriteLine("");

                //Assumptions Block
                swNexus.WriteLine("begin assumptions;");
                swNexus.WriteLine("");
                // deftype=ord makes every character ordered by default, so the digit codes are
                // treated as steps on a scale.
                swNexus.WriteLine("options deftype=ord;");

                string weightStr = "wtset *mywts = ";
                int numberOfVectorApplicabilities = 0;
                int numberOfScalarsSingleFactor = 0;
                int numberOfAnglesSingleFactor = 0;
                int numberOfScalarRatios = 0;
                int numberOfVectorAngles = 0;
                int numberOfVectorDifferences = 0;

                if (cbVectApplicabl.Checked == true) { numberOfVectorApplicabilities = numberOfVectorApplicabilities + Vector.Count; }
                if (cbSingScal.Checked == true) { numberOfScalarsSingleFactor = numberOfScalarsSingleFactor + Vector.Count; }
                if (cbSingAngl.Checked == true) { numberOfAnglesSingleFactor = numberOfAnglesSingleFactor + Vector.Count; }
                if (cbScalRat.Checked == true) { numberOfScalarRatios = numberOfScalarRatios + pairVectors.Count; }
                if (cbPairAngl.Checked == true) { numberOfVectorAngles = numberOfVectorAngles + pairVectors.Count; }
                if (cbVectDiff.Checked == true) { numberOfVectorDifferences = numberOfVectorDifferences + pairVectors.Count; }

                // Each block's first character number is 1 plus the sizes of all blocks before it
                // in matrix order, and an unchecked block has size 0. Example: 3 vectors, 2 pairs,
                // with applicability and pair angle checked, gives applicability 1-3 and pair
                // angle 4-5.
                int VectorApplStart = 1;
                int ScalarSFStart = 1 + numberOfVectorApplicabilities;
                int AngleSFStart = 1 + numberOfVectorApplicabilities + numberOfScalarsSingleFactor;
                int ScalarRatStart = 1 + numberOfVectorApplicabilities + numberOfScalarsSingleFactor + numberOfAnglesSingleFactor;
                int VectorAngStart = 1 + numberOfVectorApplicabilities + numberOfScalarsSingleFactor + numberOfAnglesSingleFactor + numberOfScalarRatios;
                int VectorDifferenceStart = 1 + numberOfVectorApplicabilities + numberOfScalarsSingleFactor + numberOfAnglesSingleFactor + numberOfScalarRatios + numberOfVectorAngles;

                if (cbVectApplicabl.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightVectAppl.Text), nfi) + ":" + VectorApplStart + "-" + (VectorApplStart + numberOfVectorApplicabilities - 1) + ", "); }
                if (cbSingScal.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightSingScal.Text), nfi) + ":" + ScalarSFStart + "-" + (ScalarSFStart + numberOfScalarsSingleFactor - 1) + ", "); }
                if (cbSingAngl.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightSingAngl.Text), nfi) + ":" + AngleSFStart + "-" + (AngleSFStart + numberOfAnglesSingleFactor - 1) + ", "); }
                if (cbScalRat.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightScalRat.Text), nfi) + ":" + ScalarRatStart + "-" + (ScalarRatStart + numberOfScalarRatios - 1) + ", "); }
                if (cbPairAngl.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightPairAngl.Text), nfi) + ":" + VectorAngStart + "-" + (VectorAngStart + numberOfVectorAngles - 1) + ", "); }
                if (cbVectDiff.Checked == true) { weightStr = weightStr + (Convert.ToString(Convert.ToDouble(tbWeightVectDiff.Text), nfi) + ":" + VectorDifferenceStart + "-" + (VectorDifferenceStart + numberOfVectorDifferences - 1) + ", "); }
                // Strips the trailing ", " left by the last block before the closing semicolon is
                // added.
                weightStr = weightStr.Remove(weightStr.Length - 2, 2);
                weightStr = weightStr + ";";
                swNexus.WriteLine(weightStr);

                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.Close();
            }
        }

        /// <summary>
        /// Writes a MrBayes-style NEXUS file: one data block that holds both dimensions, then a
        /// mrbayes block that marks every character as ordered. Name padding, sentinel handling and
        /// column order match the PAUP export, apart from the differences noted below.
        /// </summary>
        private void bNexusMrBayes_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Same name alignment as the PAUP export. It overwrites nameAligned on every
                // sample, and an empty sample list makes Max throw.
                List<int> maxNameLength = new List<int>();
                for (int i = 0; i < Sample.Count; i++)
                {
                    maxNameLength.Add(Sample[i].name.Length);
                }
                int maxName = maxNameLength.Max();
                for (int i = 0; i < Sample.Count; i++)
                {
                    string addName = Sample[i].name;
                    for (int j = 0; j < (maxName - Sample[i].name.Length); j++)
                    {
                        addName = addName + " ";
                    }
                    Sample[i].nameAligned = addName;
                }

                StreamWriter swNexus = new StreamWriter(saveFileDialog1.FileName);

                int numberOfSamples = Sample.Count;
                int numberOfCharacters = 0;
                if (cbVectApplicabl.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbSingScal.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbSingAngl.Checked == true) { numberOfCharacters = numberOfCharacters + Vector.Count; }
                if (cbScalRat.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }
                if (cbPairAngl.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }
                if (cbVectDiff.Checked == true) { numberOfCharacters = numberOfCharacters + pairVectors.Count; }


                swNexus.WriteLine("#Nexus");
                swNexus.WriteLine("");
                swNexus.WriteLine("begin data;");
                swNexus.WriteLine("");
                // ntax and nchar share one dimensions line, because MrBayes reads taxa and
                // characters from a single data block.
                swNexus.WriteLine("dimensions ntax=" + numberOfSamples + " nchar=" + numberOfCharacters + ";");
                swNexus.WriteLine("");
                swNexus.WriteLine("format datatype=standard missing=? gap=-;");
                swNexus.WriteLine("");
                swNexus.WriteLine("Matrix");

                //Datablock
                int rowsInMatrix = Convert.ToInt32(Math.Log10(numberOfCharacters) + 1);
                int[,] mapOfCharacterNumberIdentifiers = new int[rowsInMatrix, numberOfCharacters];

                for (int i = 0; i < numberOfCharacters; i++)
                {
                    int j = 0;
                    while (j < rowsInMatrix)
                    {
                        // Row 0 holds the most significant digit of the one-based character
                        // number. For character 25 (i = 24): the units digit is
                        // floor(25 % 10 / 1) = 5, and the tens digit is floor(25 % 100 / 10) = 2.
                        mapOfCharacterNumberIdentifiers[rowsInMatrix - j - 1, i] = Convert.ToInt32(Math.Floor(((i + 1) % (Math.Pow(10, j + 1))) / (Math.Pow(10, j))));
                        j++;
                    }
                }
                // The digits were already stored with the most significant first, so the rows are
                // printed in index order, unlike the PAUP header.
                for (int i = 0; i < rowsInMatrix; i++)
                {
                    StringBuilder line = new StringBuilder();
                    line.Append("[");
                    // This pads with the full name width, one space more than the PAUP header
                    // uses.
                    for (int j = 0; j < Sample[0].nameAligned.Length; j++)
                    {
                        line.Append(" ");
                    }
                    for (int j = 0; j < numberOfCharacters; j++)
                    {
                        // Zero digits print as blanks, so a leading zero vanishes. Example:
                        // character 5 in a two-row header shows a blank over 5, and 10 shows 1
                        // over a blank.
                        line.Append(" ").Append(Convert.ToString(mapOfCharacterNumberIdentifiers[i, j]).Replace("0", " "));
                    }
                    line.Append("]");
                    swNexus.WriteLine(line.ToString());
                }

                //Sample data black
                for (int i = 0; i < Sample.Count; i++)
                {
                    // The labels are written only inside the matrix rows here, because there is no
                    // separate taxa block.
                    string nameWithoutSpecialCharacters = Sample[i].nameAligned.Replace(" ", "_").Replace("=", "_").Replace("(", "_").Replace(")", "_").Replace(",", "_").Replace("-", "_");
                    
                    StringBuilder line = new StringBuilder()
                        .Append(nameWithoutSpecialCharacters);

                    if (cbVectApplicabl.Checked == true)
                    {
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            // Applicability follows the same rule as the PAUP export: 0 when
                            // neither listed, ? when missing, and 1 when only inapplicable.
                            if ((Vector[j].missing.Contains(i) == false) && (Vector[j].inapplicable.Contains(i) == false))
                            {
                                line.Append(" 0");
                            }
                            else if (Vector[j].missing.Contains(i) == true)
                            {
                                line.Append(" ?");
                            }
                            else
                            {
                                line.Append(" 1");
                            }
                        }
                    }
                    if (cbSingScal.Checked == true)
                    {
                        // Each block after the applicability block starts with two extra spaces,
                        // which visually separate the blocks in each row. The header has no such
                        // gaps.
                        line.Append("  ");
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            string num;
                            // Scalar sentinels as in the PAUP export: 0 or more is coded, -1 gives
                            // "-", and other negatives give "?".
                            if (Vector[j].scalar[i] >= 0) {
                                if (rbMethodSingScal1.Checked == true) {
                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingScal2.Checked == true) {

                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingScal3.Checked == true) {

                                    int matrixCode = MatrixCode(Vector[j].scalar[i], Vector[j].minS, Vector[j].maxS, 3);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else { num = " -"; }
                            } else if (Vector[j].scalar[i] == -1) {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbSingAngl.Checked == true)
                    {
                        line.Append("  ");
                        for (int j = 0; j < Vector.Count; j++)
                        {
                            string num = " -";
                            // Angle sentinels as before: above -9 is coded with angleMidA, -10
                            // gives "-", and other low values give "?".
                            if (Vector[j].angle[i] > -9)
                            {
                                if (rbMethodSingAngl1.Checked == true)
                                {
                                    int matrixCode = MatrixCode(Vector[j].angleMidA[i], -Math.PI, Math.PI, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingAngl2.Checked == true)
                                {

                                    int matrixCode = MatrixCode(Vector[j].angleMidA[i], Vector[j].minA, Vector[j].maxA, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodSingAngl3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (Vector[j].angle[i] == -10) {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbScalRat.Checked == true)
                    {
                        line.Append("  ");
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num;
                            // The ratio is coded only when both scalars exceed -1. A -1 on either
                            // side gives "-", and otherwise "?".
                            if (pairVectors[j].v1S[i] > -1 && pairVectors[j].v2S[i] > -1)
                            {
                                if (rbMethodScalRat1.Checked == true)
                                {
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodScalRat2.Checked == true)
                                {
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodScalRat3.Checked == true)
                                {
                                    double scalarratio = pairVectors[j].v1S[i] / pairVectors[j].v2S[i];
                                    int matrixCode = MatrixCode(scalarratio, pairVectors[j].scalarRmin, pairVectors[j].scalarRmax, 3);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].v1S[i] == -1 || pairVectors[j].v2S[i] == -1) {
                                num = " -";
                            } else {
                                num = " ?";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbPairAngl.Checked == true)
                    {
                        line.Append("  ");
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num = " -";
                            if (pairVectors[j].paAtoMean[i] > -9)
                            {
                                if (rbMethodPairAngl1.Checked == true)
                                {
                                    // Unlike the PAUP export, method 1 here uses a range of width
                                    // 2π centred on the pair's anglMean.
                                    int matrixCode = MatrixCode(pairVectors[j].paAtoMean[i], pairVectors[j].anglMean - Math.PI, pairVectors[j].anglMean + Math.PI, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodPairAngl2.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].paAtoMean[i], pairVectors[j].paAmin, pairVectors[j].paAmax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodPairAngl3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].paAtoMean[i] == -10) {
                                num = " -";
                            } else if (pairVectors[j].paAtoMean[i] == -20) {
                                num = " ?";
                            } else {
                                num = " -";
                            }
                            line.Append(num);
                        }
                    }
                    if (cbVectDiff.Checked == true)
                    {
                        line.Append("  ");
                        for (int j = 0; j < pairVectors.Count; j++)
                        {
                            string num = " -";
                            // Vector difference sentinels: above -1 is coded, -1 gives "-", -2
                            // gives "?", and anything else gives "-".
                            if (pairVectors[j].vDiff[i] > -1)
                            {
                                if (rbMethodVectDiff1.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].vDiff[i], pairVectors[j].vDiffMin, pairVectors[j].vDiffMax, 1);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodVectDiff2.Checked == true)
                                {
                                    int matrixCode = MatrixCode(pairVectors[j].vDiff[i], pairVectors[j].vDiffMin, pairVectors[j].vDiffMax, 2);
                                    num = " " + Convert.ToString(matrixCode);
                                }
                                else if (rbMethodVectDiff3.Checked == true)
                                {
                                }
                                else { num = " -"; }
                            } else if (pairVectors[j].vDiff[i] == -1) {
                                num = " -";
                            } else if (pairVectors[j].vDiff[i] == -2) {
                                num = " ?";
                            } else {
                                num = " -";
                            }
                            line.Append(num);
                        }
                    }
                    swNexus.WriteLine(line.ToString());
                }

                swNexus.WriteLine(";");
                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.WriteLine("");
                swNexus.WriteLine("");

                //mrbayes blok
                swNexus.WriteLine("begin mrbayes;");
                swNexus.WriteLine("");
                // Both character sets cover every column from 1 to the total, so ctype ordered
                // applies to every character in the matrix.
                swNexus.WriteLine("charset morphology = 1-" + numberOfCharacters + ";");
                swNexus.WriteLine("charset morph_ordered = 1-" + numberOfCharacters + ";");
                swNexus.WriteLine("ctype ordered: morph_ordered;");
                swNexus.WriteLine("");
                swNexus.WriteLine("end;");
                swNexus.Close();
            }
        }

        /// <summary>
        /// Shows the program's name and author line in a message box.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Vector GMA v.0.2.2 alpha" + "\n" + "by D.S. Telvefen", "About VGMA");
        }

        /// <summary>
        /// Disposes the designer's components container, when it exists, during managed disposal,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
