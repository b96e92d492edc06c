/*
 * Shows a wait dialog on a background worker thread, centred over a parent form that stays
 * disabled while it shows. The constructor starts the worker, whose DoWork builds the dialog and
 * runs a message loop for it. Cleanup is reached through disposal or an optional one-shot timer;
 * it disposes the dialog and re-enables the parent. A lock and a closed flag keep Cleanup and
 * DoWork from racing, so if Cleanup runs first the dialog never appears. When the dialog closes,
 * Cancelling and then Cancelled are raised.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace Telbetra.Framework.UI
{
	public class WaitIndicator : Disposable
	{
		/// <summary>
		/// Created only for a positive timeout; otherwise it stays null.
		/// </summary>
		private System.Timers.Timer m_Timer = null;
		private System.ComponentModel.BackgroundWorker m_Worker = new System.ComponentModel.BackgroundWorker();
		private string m_Message = string.Empty;
		private Form m_Parent = null;
		private WaitDialog m_Dialog = null;
		private int m_Timeout = -1;
		private bool m_IsCancellationAllowed = false;
		/// <summary>
		/// Set by Cleanup under m_Lock and read by DoWork to decide whether to disable the parent
		/// and show the dialog.
		/// </summary>
		private bool m_IsClosed = false;
		private readonly object m_Lock = new object();

		public event EventHandler<EventArgs> Cancelled = null;
		/// <summary>
		/// Raised from the dialog's FormClosing on the worker thread; a handler may set Cancel to
		/// keep the dialog open.
		/// </summary>
		public event EventHandler<System.ComponentModel.CancelEventArgs> Cancelling = null;

		public WaitIndicator(string message, Form parent)
			: this(message, parent, -1, false)
		{
		}

		public WaitIndicator(string message, Form parent, bool isCancellationAllowed)
			: this(message, parent, -1, isCancellationAllowed)
		{
		}

		public WaitIndicator(string message, Form parent, int timeout)
			: this(message, parent, timeout, false)
		{
		}

		/// <summary>
		/// A null message or parent throws before the worker starts.
		/// </summary>
		public WaitIndicator(string message, Form parent, int timeout, bool isCancellationAllowed)
		{
			this.Message = message;
			this.Parent = parent;
			this.IsCancellationAllowed = isCancellationAllowed;

			this.Worker.DoWork += this.DoWork;
			this.Worker.WorkerSupportsCancellation = true;
			// The worker starts before the timer exists, so the dialog can appear before the
			// timeout begins counting.
			this.Worker.RunWorkerAsync();

			this.Timeout = timeout;
			if (timeout > 0)
			{
				// The timeout is in milliseconds. A value above 0 starts a timer that calls
				// Cleanup once when it elapses. 0 or a negative value means the dialog stays until
				// disposed or closed.
				this.Timer = new System.Timers.Timer(timeout);
				this.Timer.AutoReset = false;
				this.Timer.Elapsed += this.OnElapsed;
				this.Timer.Enabled = true;
			}
		}

		private System.ComponentModel.BackgroundWorker Worker
		{
			get { return m_Worker; }
		}

		private System.Timers.Timer Timer
		{
			get { return m_Timer; }
			set { m_Timer = value; }
		}

		private string Message
		{
			get { return m_Message; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				m_Message = value;
			}
		}

		public Form Parent
		{
			get { return m_Parent; }
			private set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				m_Parent = value;
			}
		}

		private WaitDialog Dialog
		{
			get { return m_Dialog; }
			set { m_Dialog = value; }
		}

		public int Timeout
		{
			get { return m_Timeout; }
			private set { m_Timeout = value; }
		}

		public bool IsCancellationAllowed
		{
			get { return m_IsCancellationAllowed; }
			private set { m_IsCancellationAllowed = value; }
		}

		/// <summary>
		/// Raised on a thread-pool thread, which is why Cleanup marshals its form calls through
		/// Invoke.
		/// </summary>
		private void OnElapsed(object sender, ElapsedEventArgs e)
		{
			this.Cleanup();
		}

		/// <summary>
		/// The timer is disposed before Cleanup so that no further elapse is scheduled.
		/// </summary>
		protected override void OnDispose(bool disposing)
		{
			if (this.Timer != null)
				this.Timer.Dispose();

			this.Cleanup();
		}

		private void Cleanup()
		{
			// Once closed, DoWork neither disables the parent nor shows the dialog, however late
			// it runs. The dialog is read once, since the worker thread can set it to null.
			WaitDialog dialog;
			lock (m_Lock)
			{
				m_IsClosed = true;
				dialog = this.Dialog;
			}

			if (dialog != null)
			{
				// The dialog belongs to the worker thread, so it is normally disposed through
				// Invoke on that thread's message loop.
				if (dialog.InvokeRequired)
				{
					dialog.Invoke(new System.Action(delegate
					{
						dialog.Dispose();
						this.Dialog = null;
					}));
				}
				else
				{
					dialog.Dispose();
					this.Dialog = null;
				}
			}

			// The parent is re-enabled on its own UI thread, whichever thread runs Cleanup.
			if (this.Parent.InvokeRequired)
			{
				this.Parent.Invoke(new System.Action(delegate
				{
					this.Parent.Enabled = true;
					this.Parent.BringToFront();
					this.Parent.Activate();
				}));
			}
			else
			{
				this.Parent.Enabled = true;
				this.Parent.BringToFront();
				this.Parent.Activate();
			}
		}

		private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var parentHandle = IntPtr.Zero;
			var parentLocation = System.Drawing.Point.Empty;
			var parentSize = System.Drawing.Size.Empty;

			// The parent's handle and geometry are read on the parent's UI thread. The parent is
			// also disabled there, before the dialog appears, unless Cleanup has already run.
			this.Parent.Invoke(new System.Action(delegate {
				parentHandle = this.Parent.Handle;
				parentLocation = this.Parent.Location;
				parentSize = this.Parent.Size;

				if (!m_IsClosed)
					this.Parent.Enabled = false;
			}));

			lock (m_Lock)
			{
				if (m_IsClosed)
					return;

				// Only the parent's handle is passed as the owner, because the parent form lives
				// on another thread.
				this.Dialog = new WaitDialog(this.Message, new Win32Window(parentHandle), this.IsCancellationAllowed);
			}

			// Centres the dialog on the parent; a parent at (100,50) sized 800x600 with a 300x100
			// dialog gives x = 250+100 = 350 and y = 250+50 = 300.
			int x = (parentSize.Width - this.Dialog.Width) / 2 + parentLocation.X;
			int y = (parentSize.Height - this.Dialog.Height) / 2 + parentLocation.Y;
			this.Dialog.Location = new System.Drawing.Point(x, y);

			this.Dialog.FormClosing += this.OnDialogClosing;
			this.Dialog.FormClosed += this.OnDialogClosed;
			// Gives the worker thread its own message loop and blocks DoWork until the dialog
			// closes, so the dialog's events fire on this thread.
			System.Windows.Forms.Application.Run(this.Dialog);
		}

		/// <summary>
		/// Runs on the worker thread, so the parent is changed through Invoke.
		/// </summary>
		private void OnDialogClosed(object sender, FormClosedEventArgs e)
		{
			// A closed dialog ends the indicator, so its timeout no longer applies.
			if (this.Timer != null)
				this.Timer.Stop();

			if (this.Dialog != null)
			{
				this.Dialog.Dispose();
				this.Dialog = null;
			}

			this.Parent.Invoke(new System.Action(delegate {
				this.Parent.Enabled = true;
				this.Parent.BringToFront();
				this.Parent.Activate();
			}));

			if (this.Cancelled != null)
				this.Cancelled(this, EventArgs.Empty);
		}

		private void OnDialogClosing(object sender, FormClosingEventArgs e)
		{
			if (this.Cancelling != null)
				this.Cancelling(this, e);
		}
	}
}
