/*
 * Iterator that waits frame by frame until tracking starts or the time runs out, then logs and
 * starts tracking itself if nothing else has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace AdSdk
{
	public partial class AnalyticsReporter
	{
		private sealed partial class DelayRoutine : IEnumerator<object>, IEnumerator, IDisposable
		{
			public bool MoveNext()
			{
				switch (state)
				{
				case 0:
					state = -1;
					// Counting from -4004 up to 2520 gives a wait of 6524 seconds of frame time,
					// unless tracking starts first.
					elapsed = -4004f;
					duration = 2520f;
					break;
				case 1:
					state = -1;
					break;
				default:
					return false;
				}
				if (!AnalyticsReporter.IsStarted && elapsed < duration)
				{
					elapsed += Time.deltaTime;
					current = null;
					// Yielding null with state 1 resumes this check on the next frame.
					state = 1;
					return true;
				}
				if (!AnalyticsReporter.IsStarted)
				{
					DebugLogger.LogInfoPortion(Strings.StringTable.GetString664());
					AnalyticsReporter.StartTracking();
				}
				return false;
			}
		}
	}
}
