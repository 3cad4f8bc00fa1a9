/*
 * Declares a plain three-member enum of summary statistic choices.
 */
using System.Windows.Forms;

namespace prirofen
{
	enum SummaryStat
	{
		SetSize, Median, SumOverFreq
	}
}
