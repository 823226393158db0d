// Pelmeto.Utils (the maker's library, rewritten here): background worker carrying its arguments for FrmPasekPostepu.
using System.Collections.Generic;
using System.ComponentModel;

namespace Pelmeto.Utils
{
    public class WorkerPasek : BackgroundWorker
    {
        public List<object> ListaObiektow = new List<object>();

        public WorkerPasek() { WorkerReportsProgress = true; }
    }
}
