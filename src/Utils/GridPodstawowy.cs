// Pelmeto.Utils (the maker's library, rewritten here): GridControl with a GridView as MainView and numbered rows.
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Pelmeto.Utils
{
    public class GridPodstawowy : GridControl
    {
        // Kept for the designer; the grid adds nothing to its popup menu either way.
        public bool MeniWidok { get; set; }

        public GridPodstawowy()
        {
            var widok = new GridView { IndicatorWidth = 40 };
            ViewCollection.Add(widok);
            MainView = widok;
            widok.CustomDrawRowIndicator += mainView_CustomDrawRowIndicator;
        }

        public void mainView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }
    }
}
