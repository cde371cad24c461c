/*
 * Declares two enumerations: graph types numbered from 1, and panel modes numbered from 0 starting
 * with None.
 */
using System.Windows.Forms;
using System.Security.Principal;

namespace Velsalor
{
	public enum GRAPH_TYPE
	{
		GRAPH_TYPE_CURVE = 1,
		GRAPH_TYPE_BAR   = 2,
		GRAPH_TYPE_LINE   = 3,
	}
	public enum PanelMode
  {
    None            = 0,
    CameraSettings  = 1,
    ImageProcessing = 2,
    SequenceSSD     = 3,
  }
}
