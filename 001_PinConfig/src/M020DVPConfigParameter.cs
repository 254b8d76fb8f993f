/*
 * Keeps DVP settings in M020DVPConfigParameter and one row of a table of windows and codes in
 * DVPCrop. The settings class is a passive holder of one bool and twenty-two strings with bare
 * getters and setters, so nothing reacts when they change. DVPCrop raises PropertyChanged from
 * each setter, but only when the new value differs. A bound view therefore refreshes a cell after
 * each real change and stays quiet when the same text is written again.
 */
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// DVP settings handed to the code templates, kept as the text the UI selects.
    /// </summary>
    class M020DVPConfigParameter
    {
        /// <summary>
        /// En is the only bool here, so it starts false, while every string setting starts null
        /// until it is set.
        /// </summary>
        private bool en;
        private string jpegEn;
        private string syncMode;
        private string dataWidth;
        private string captureMode;
        private string captureFreq;
        private string pixclkPolarity;
        private string hsyncPolarity;
        private string vsyncPolarity;
        private string cropEn;
        /// <summary>
        /// The crop window values are strings too, so RowStartLine and RowLineSize are never summed
        /// or range-checked here.
        /// </summary>
        private string rowStartLine;
        private string columnStartLine;
        private string rowLineSize;
        private string columnLineSize;
        /// <summary>
        /// The four sync-code strings and four mask-code strings are set separately, and nothing
        /// checks that a mask matches its sync code or that either is a valid number.
        /// </summary>
        private string frameStartSyncCode;
        private string lineStartSyncCode;
        private string lineEndSyncCode;
        private string frameEndSyncCode;
        private string frameStartMaskCode;
        private string lineStartMaskCode;
        private string lineEndMaskCode;
        private string frameEndMaskCode;
        private string intType;
        public bool En
        {
            get { return en; }
            set { en = value; }
        }

        public string JPEGEn
        {
            get { return jpegEn; }
            set { jpegEn = value; }
        }

        public string SyncMode
        {
            get { return syncMode; }
            set { syncMode = value; }
        }

        public string DataWidth
        {
            get { return dataWidth; }
            set { dataWidth = value; }
        }

        public string CaptureMode
        {
            get { return captureMode; }
            set { captureMode = value; }
        }

        public string CaptureFreq
        {
            get { return captureFreq; }
            set { captureFreq = value; }
        }

        public string PIXCLKPolarity
        {
            get { return pixclkPolarity; }
            set { pixclkPolarity = value; }
        }

        public string HSYNCPolarity
        {
            get { return hsyncPolarity; }
            set { hsyncPolarity = value; }
        }

        public string VSYNCPolarity
        {
            get { return vsyncPolarity; }
            set { vsyncPolarity = value; }
        }

        public string CropEn
        {
            get { return cropEn; }
            set { cropEn = value; }
        }

        public string RowStartLine
        {
            get { return rowStartLine; }
            set { rowStartLine = value; }
        }

        public string ColumnStartLine
        {
            get { return columnStartLine; }
            set { columnStartLine = value; }
        }

        public string RowLineSize
        {
            get { return rowLineSize; }
            set { rowLineSize = value; }
        }

        public string ColumnLineSize
        {
            get { return columnLineSize; }
            set { columnLineSize = value; }
        }

        public string FrameStartSyncCode
        {
            get { return frameStartSyncCode; }
            set { frameStartSyncCode = value; }
        }

        public string LineStartSyncCode
        {
            get { return lineStartSyncCode; }
            set { lineStartSyncCode = value; }
        }

        public string LineEndSyncCode
        {
            get { return lineEndSyncCode; }
            set { lineEndSyncCode = value; }
        }

        public string FrameEndSyncCode
        {
            get { return frameEndSyncCode; }
            set { frameEndSyncCode = value; }
        }

        public string FrameStartMaskCode
        {
            get { return frameStartMaskCode; }
            set { frameStartMaskCode = value; }
        }

        public string LineStartMaskCode
        {
            get { return lineStartMaskCode; }
            set { lineStartMaskCode = value; }
        }

        public string LineEndMaskCode
        {
            get { return lineEndMaskCode; }
            set { lineEndMaskCode = value; }
        }

        public string FrameEndMaskCode
        {
            get { return frameEndMaskCode; }
            set { frameEndMaskCode = value; }
        }

        public string IntType
        {
            get { return intType; }
            set { intType = value; }
        }

    }

    /// <summary>
    /// One row of the DVP window table. Row 0 is the crop window, row 1 the sync codes and row 2
    /// the mask codes; all values are text, as loading sets them from XML attributes.
    /// </summary>
    class DVPCrop : INotifyPropertyChanged
    {
        /// <summary>
        /// Each column field is reused by row: in the crop row it holds row and column values, and
        /// in the code rows it holds frame and line values, as the paired property names show.
        /// </summary>
        private string name;
        private string rowOrFrameStart;
        private string columnOrLineStart;
        private string rowOrLineEnd;
        private string columnOrFrameEnd;

        public string Name
        {
            get { return name; }
            set
            {
                // String != compares contents, so setting Name to the text it already holds raises
                // no event. Going from null to "" counts as a change and raises one event.
                if (name != value)
                {
                    name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        public string RowOrFrameStart
        {
            get { return rowOrFrameStart; }
            set
            {
                // Example: a row holding "0" that is set to "0" stays silent, but set to "16" it
                // stores "16" and then raises PropertyChanged once.
                if (rowOrFrameStart != value)
                {
                    rowOrFrameStart = value;
                    // The name passed must match the property name exactly, because a WPF binding
                    // on RowOrFrameStart refreshes only for that string. Renaming the property
                    // without updating this literal silently stops the updates.
                    this.NotifyPropertyChanged("RowOrFrameStart");
                }
            }
        }

        public string ColumnOrLineStart
        {
            get { return columnOrLineStart; }
            set
            {
                if (columnOrLineStart != value)
                {
                    columnOrLineStart = value;
                    this.NotifyPropertyChanged("ColumnOrLineStart");
                }
            }
        }

        public string RowOrLineEnd
        {
            get { return rowOrLineEnd; }
            set
            {
                if (rowOrLineEnd != value)
                {
                    rowOrLineEnd = value;
                    this.NotifyPropertyChanged("RowOrLineEnd");
                }
            }
        }

        public string ColumnOrFrameEnd
        {
            get { return columnOrFrameEnd; }
            set
            {
                if (columnOrFrameEnd != value)
                {
                    columnOrFrameEnd = value;
                    this.NotifyPropertyChanged("ColumnOrFrameEnd");
                }
            }
        }

        /// <summary>
        /// Listeners receive the row as sender and the changed property's name as the argument. The
        /// event is null while nobody is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Because this method is public, code outside the setters can also raise a change notice
        /// for any name it passes, without changing a value.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            // With no subscriber the call does nothing, so rows changed before any binding exists
            // change silently.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
