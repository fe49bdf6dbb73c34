/*
 * Checks the results that Program.processPlates derives from the standard and allele plates.
 * process opens a plate, sets QCroxK to 24, QCfamK to 20 and a limit of 22 for each of the seven
 * mutations, then processes; ConclusionTests uses it too. Each test then changes well readings,
 * layout entries or limits in Program and calls processPlates again to check the verdict label and
 * the rows. App.Rows keys the rows by sample, and App.Rows(2) keys them by sample and dilution
 * joined with ";".
 */
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class ProcessingTests
    {
        /// <summary>
        /// The seven mutation names serve as keys into Program.QCfamAC.
        /// </summary>
        private static string[] mutations = { "G12C", "G12S", "G12R", "G12V", "G12D", "G12A", "G13D" };

        internal static void process(int pcrType, string file)
        {
            App.OpenPlate(pcrType, file);
            Program.QCroxK = 24;
            Program.QCfamK = 20;
            // The indexer adds each key when it is absent, so all seven limits are set even when
            // the dictionary starts empty.
            foreach (string mutation in mutations) Program.QCfamAC[mutation] = 22;
            Program.processPlates();
        }

        private static string verdict()
        {
            return App.Find<Label>("resultsValidityLabel").Text;
        }

        [Fact]
        public void standardPlateGivesVerdictAndSampleRows()
        {
            App.Run(() =>
            {
                process(0, "standard.csv");
                Assert.Equal("Данные пригодны. Контроли пройдены.", verdict());
                var rows = App.Rows(2);
                // ПКО's replicates of 19.2 and 18.8 give the mean 19.0 that samples are compared
                // with.
                Assert.Equal(new[] { "ПКО", "-", "19.2 | 18.8", "19.0", "-", "Прошел" }, rows["ПКО;-"]);
                Assert.Equal("Прошел по ROX и прошел по FAM", rows["ОКО;-"][5]);
                // The dilution with the smaller difference from ПКО is the optimal one.
                Assert.Equal(new[] { "22.4", "3.4", "Концентрация ДНК оптимальна" }, rows["Образец 1;1/5"].Skip(3));
                // For 1/5 the mean of 22.4 less ПКО's 19.0 gives 3.4. Next to it, 1/10 is only
                // rated sufficient.
                Assert.Equal("Концентрация ДНК достаточна", rows["Образец 1;1/10"][5]);
                Assert.Equal("Необходимо развести образец", rows["Образец 2;1/5"][5]);
                // One replicate without signal: the other one stands alone.
                Assert.Equal(new[] { "0.0", "-", "-6.0" }, rows["Образец 7;1:10"].Skip(2).Take(3));
                Assert.Equal("Концентрация ДНК не достаточна", rows["Образец 3;1/5"][5]);
                Assert.Equal("Нет ДНК человека пригодной для анализа", rows["Образец 4;1/5"][5]);
                Assert.Equal("Есть ингибиторы ПЦР", rows["Образец 5;1/5"][5]);
                Assert.Equal("Не указано разведение", rows["Образец 6;Не указано разведение"][1]);
                // A dilution with one replicate without signal competes with the other dilutions by
                // its single reading.
                Program.plateWells["D01"].fam = 22f;
                Program.plateWells["D02"].fam = 0;
                Program.processPlates();
                // D01 at 22 with D02 silent gives 22.0 less 19.0 = 3.0, under 1/5's 3.4, so 1/10
                // becomes optimal and 1/5 drops to sufficient.
                Assert.Equal(new[] { "22.0", "-", "3.0", "Концентрация ДНК оптимальна" }, App.Rows(2)["Образец 1;1/10"].Skip(2).Take(4));
                Assert.Equal("Концентрация ДНК достаточна", App.Rows(2)["Образец 1;1/5"][5]);
            });
        }

        [Fact]
        public void standardControlLimits()
        {
            App.Run(() =>
            {
                process(0, "standard.csv");
                // ОКО's FAM Ct must be at least ПКО's 19.0 + 6, and its ROX Ct at most QCroxK.
                Program.plateWells["B01"].fam = Program.plateWells["B02"].fam = 24.5f;
                Program.processPlates();
                Assert.StartsWith("Данные не пригодны!", verdict());
                Assert.Equal("Прошел по ROX и не прошел по FAM", App.Rows()["ОКО"][5]);
                // FAM at exactly 25 passes, but ROX at 24.5 is above QCroxK's 24 and fails, and
                // the message quotes the value.
                Program.plateWells["B01"].fam = Program.plateWells["B02"].fam = 25f;
                Program.plateWells["B01"].rox = Program.plateWells["B02"].rox = 24.5f;
                Program.processPlates();
                Assert.Equal("Не прошел по ROX (CtROX=24.5) и прошел по FAM", App.Rows()["ОКО"][5]);
                // ROX equal to QCroxK, 24, passes, so both bounds are inclusive.
                Program.plateWells["B01"].rox = Program.plateWells["B02"].rox = 24f;
                Program.processPlates();
                Assert.Equal("Данные пригодны. Контроли пройдены.", verdict());
                // Without ПКО nothing can be judged.
                Program.plateLayout["A01"][0] = Program.plateLayout["A02"][0] = "";
                Program.processPlates();
                // The verdict joins its two messages with no space between them.
                Assert.Equal("Данные не пригодны!ПКО не найден!", verdict());
                Assert.Equal("Нет результата (Ct ПКО не определено)", App.Rows(2)["Образец 1;1/5"][5]);
            });
        }

        [Fact]
        public void alleleSpecificPlateCallsMutations()
        {
            App.Run(() =>
            {
                process(1, "allele.xml");
                Assert.Equal("Данные пригодны.", verdict());
                var rows = App.Rows();
                // ПКО's К Ct of 18.0 and its mutation Ct of 21.0 give ΔCt 3.0, the cut-off for
                // that mutation.
                Assert.Equal(new[] { "18.0", "-", "-", "Прошел", "", "21.0", "3.0", "Прошел" }, rows["ПКО"].Skip(1).Take(8));
                Assert.Equal("Прошел по ROX, прошел по FAM", rows["ОКО"][4]);
                // ΔCt is the mutation's Ct less the sample's К Ct, positive at or below ПКО's 3.0.
                Assert.Equal(new[] { "20.0", "-", "2.0", "Концентрация ДНК достаточна" }, rows["Образец 1"].Skip(1).Take(4));
                // 22.5 less the sample's К Ct of 20.0 gives 2.5, within 3.0, so the result is
                // positive.
                Assert.Equal(new[] { "22.5", "2.5", "Положительный" }, rows["Образец 1"].Skip(22).Take(3));
                Assert.Equal("Отрицательный", rows["Образец 1"][8]);
                Assert.Equal("Отрицательный", rows["Образец 2"][8]);
                // Образец 3's ΔCt of 3.0 equals the cut-off and still counts as positive.
                Assert.Equal(new[] { "23.0", "3.0", "Положительный" }, rows["Образец 3"].Skip(6).Take(3));
                Assert.Equal("Не найден", rows["Образец 3"][32]);
                App.Tab(0);
            });
        }

        [Fact]
        public void alleleSpecificLimitsAndReplicates()
        {
            App.Run(() =>
            {
                process(1, "allele.xml");
                // ОКО's FAM Ct must exceed ПКО's 18.0 + 6.
                Program.plateWells["A02"].fam = 24f;
                Program.processPlates();
                Assert.Equal("Данные не пригодны!", verdict());
                Assert.Equal("возможна контаминация", App.Rows()["ОКО"][5]);
                Program.plateWells["A02"].fam = 24.1f;
                // With ОКО at 24.1 passing, G13D's limit of 20.9 lies below ПКО's 21.0, so that
                // mutation's control in column 32 fails.
                Program.QCfamAC["G13D"] = 20.9f;
                Program.processPlates();
                Assert.Equal("Данные не пригодны!", verdict());
                Assert.Equal("Не прошел", App.Rows()["ПКО"][32]);
                // A failed control of any mutation, not only the last, makes the data unusable.
                Program.QCfamAC["G13D"] = 22;
                Program.QCfamAC["G12C"] = 20.9f;
                Program.processPlates();
                Assert.Equal("Данные не пригодны!", verdict());
                // A mutation ПКО without signal gives no cut-off, and no sample is positive for it.
                Program.plateWells["A03"].fam = 0;
                Program.processPlates();
                // A ΔCt of 3.0 that matched the cut-off before is now negative.
                Assert.Equal(new[] { "23.0", "3.0", "Отрицательный" }, App.Rows()["Образец 3"].Skip(6).Take(3));

                process(1, "allele_replicates.xml");
                var rows = App.Rows();
                // Cut-off 3.1 for G12C (mean of 3.0 and 3.2), 3.0 for the others.
                Assert.Equal("3.0 | 3.2", rows["ПКО"][7]);
                // ΔCts of 2.8 and 2.9 both lie within G12C's 3.1, so the call is positive. Below,
                // 2.8 and 3.4 fall on either side of 3.0, so the call is doubtful.
                Assert.Equal(new[] { "2.8 | 2.9", "Положительный" }, rows["Образец 8"].Skip(7).Take(2));
                Assert.Equal(new[] { "2.8 | 3.4", "Сомнительный" }, rows["Образец 8"].Skip(11).Take(2));
                Assert.Equal("Отрицательный", rows["Образец 8"][16]);
                // With one replicate silent, the other, at 22.5, gives ΔCt 2.5, and the call is
                // reported as doubtful.
                Assert.Equal(new[] { "0.0 | 22.5", "2.5", "Сомнительный" }, rows["Образец 8"].Skip(18).Take(3));
                Assert.Equal("Отрицательный", rows["Образец 8"][24]);
                // Образец 9 gets the message asking to check its К type, and its mutations give no
                // result.
                Assert.Equal("Проверьте верно ли указан тип ПЦР (К) для этого образца", rows["Образец 9"][5]);
                Assert.Equal("Нет результата", rows["Образец 9"][8]);
                // G12S's ПКО without signal takes no cut-off from G12C before it.
                Program.plateWells["A07"].fam = Program.plateWells["A08"].fam = 0;
                Program.processPlates();
                // With G12S's cut-off gone, 2.8 | 3.4 becomes negative instead of doubtful.
                Assert.Equal(new[] { "2.8 | 3.4", "Отрицательный" }, App.Rows()["Образец 8"].Skip(11).Take(2));
                App.Tab(0);
            });
        }

        [Fact]
        public void alleleTableScrolledSidewaysIsProcessedAgain()
        {
            App.Run(() =>
            {
                process(1, "allele.xml");
                // Five rows take the vertical scroll bar, which the second paint shows.
                PaintEventArgs paint = new PaintEventArgs(App.Grid.CreateGraphics(), App.Grid.ClientRectangle);
                App.Raise(App.Grid, "OnPaint", paint);
                App.Raise(App.Grid, "OnPaint", paint);
                HScrollBar sideways = App.Grid.Controls.OfType<HScrollBar>().First();
                // Scrolling one page sideways, then processing and painting again, must still
                // leave the mutation columns filled.
                sideways.Value = sideways.LargeChange;
                App.Raise(sideways, "OnScroll", new ScrollEventArgs(ScrollEventType.LargeIncrement, sideways.Value));
                Program.processPlates();
                App.Raise(App.Grid, "OnPaint", paint);
                Assert.Equal("Положительный", App.Rows()["Образец 3"][8]);
                App.Tab(0);
            });
        }
    }
}
