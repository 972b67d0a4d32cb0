using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using Xunit;

namespace TheBrain.Tests
{
    public class GridAndMonitorTests
    {
        /// <summary>
        /// Centre of a neuron's cell in a side × side grid filled row by row. For side 5 and index
        /// 7: column 2, row 1, so x = 5 × width / 10 and y = 3 × height / 10.
        /// </summary>
        private static Point CellCentre(BrainControl grid, Neuron neuron, int side)
        {
            return new Point((2 * (neuron.Index % side) + 1) * grid.ClientSize.Width / (2 * side),
                (2 * (neuron.Index / side) + 1) * grid.ClientSize.Height / (2 * side));
        }

        [Fact]
        public void NeuronAtPositionMapsPointsToTheGrid()
        {
            using (var form = Ui.StartMainForm())
            {
                var grid = form.ucNetwork1.brainControl1;
                // With no brain built there is no neuron anywhere.
                Assert.Null(grid.NeuronAtPosition(5, 5));

                // 100 neurons make a 10 × 10 grid, so the corners hold indices 0, 9, 90 and 99.
                var brain = BrainTests.Build(form, 100);
                int w = grid.ClientSize.Width, h = grid.ClientSize.Height;
                var neurons = brain.Clusters.SelectMany(c => c.Neurons).ToList();
                Assert.Same(neurons[0], grid.NeuronAtPosition(0, 0));
                Assert.Same(neurons[9], grid.NeuronAtPosition(w - 1, 0));
                Assert.Same(neurons[90], grid.NeuronAtPosition(0, h - 1));
                Assert.Same(neurons[99], grid.NeuronAtPosition(w - 1, h - 1));
                // 11/20 of width and height is the centre of column 5, row 5, which is index 55.
                Assert.Same(neurons[55], grid.NeuronAtPosition(w * 11 / 20, h * 11 / 20));
                // Only pixels 0 to width − 1 and 0 to height − 1 belong to the grid; a point one
                // past either edge gives null.
                Assert.Null(grid.NeuronAtPosition(-1, 0));
                Assert.Null(grid.NeuronAtPosition(w, 0));
                Assert.Null(grid.NeuronAtPosition(0, h));
            }
        }

        [Fact]
        public void HoverShowsTheWordAndAClickShowsTheStrongestAssociationsInOrder()
        {
            using (var form = Ui.StartMainForm())
            {
                TeachAndThinkTests.Teach(form, TeachAndThinkTests.Text + " Cats chase dogs.");
                var brain = Program.Brain;
                form.tabMain.SelectedIndex = 0;
                var grid = form.ucNetwork1.brainControl1;
                var cats = brain.Clusters.FindNeuronByKey("cats");
                var status = form.Controls.OfType<StatusStrip>().First().Items["toolStripStatusLabelNeuron"];
                // Side 5 assumes the taught brain has 25 neurons.
                var cell = CellCentre(grid, cats, 5);

                Ui.Mouse(grid, "OnMouseMove", cell.X, cell.Y);
                Assert.Equal("cats", status.Text);
                // A neuron without a word must clear the status text left by "cats".
                var unnamed = brain.Clusters.SelectMany(c => c.Neurons).First(n => n.Key == "");
                Ui.Mouse(grid, "OnMouseMove", CellCentre(grid, unnamed, 5).X, CellCentre(grid, unnamed, 5).Y);
                Assert.Equal("", status.Text);

                Ui.Mouse(grid, "OnMouseDown", cell.X, cell.Y);
                Assert.Same(cats, form.NeuronMonitor.Neuron);
                Assert.Equal("cats", Ui.Find<Label>(form.NeuronMonitor, "lblWord").Text);
                var items = Ui.Find<ListBox>(form.NeuronMonitor, "lstAssociations").Items.Cast<string>().ToList();
                // Each entry reads "word (weight)", with the weight written in the current
                // culture.
                var weights = items.Select(i => float.Parse(i.Split('(', ')')[1], CultureInfo.CurrentCulture)).ToList();
                // The strongest three for "cats" come first, and the list runs by falling weight.
                Assert.Equal(new[] { "chase", "dogs", "mice" }, items.Take(3).Select(i => i.Split(' ')[0]));
                Assert.Equal(weights.OrderByDescending(x => x), weights);
                Assert.True(weights[0] > weights[2]);
            }
        }
    }
}
