/*
 * Serves as a base for player classes, holding paths, an environment mode, five callback
 * references, one float level and one bool flag that derived code can read and override. The
 * public virtual methods come in three shapes: one stores a source path and a listener, one also
 * stores an alternate path, and one overwrites the source path, target path, mode and four
 * callbacks together. Every protected level setter, and the Volume property setter, writes the
 * same float and then calls VolumeChanged if one is set, while every level getter returns that
 * float. Every bool setter and query, and the IsMuted property, share the single isMuted field.
 * The class does not enforce any call order: a later call simply overwrites whatever an earlier
 * one stored, and the parameterless lifecycle methods do nothing unless a subclass overrides them.
 */
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class MediaPlayerBase
    {
        /// <summary>
        /// Written by every open-style and configure-style method, so it always reflects the most
        /// recent such call. It stays null until one of them runs.
        /// </summary>
        public string SourcePath;
        /// <summary>
        /// Only the seven-parameter methods write this, so the open-style calls leave any
        /// previously stored target path in place.
        /// </summary>
        public string TargetPath;
        /// <summary>
        /// Only the overloads that take an alternatePath write this. The single-path open calls
        /// leave an earlier alternate path unchanged rather than clearing it.
        /// </summary>
        public string AlternatePath;
        private float volume;
        protected long Offset;
        protected long Timestamp;
        /// <summary>
        /// Shared by every bool setter and query, whatever its name. For example, SetPaused(true)
        /// followed by IsConnected() returns true, and SetDirty(false) makes IsMuted read false.
        /// </summary>
        private bool isMuted;
        /// <summary>
        /// Before any configure-style call this holds the enum's zero value. After one, it holds
        /// the passed mode, or Sandbox when the caller omits it.
        /// </summary>
        protected ApiEnvironment Mode;
        protected SignalHandler Filter;
        protected ActionHandler Options;
        /// <summary>
        /// This is the only callback this class invokes itself, and it fires from every level
        /// setter. Filter, Options, Policy and Listener are only stored here.
        /// </summary>
        protected ProgressCallback VolumeChanged;
        protected ErrorCallback Policy;
        protected ResponseCallback Listener;

        /// <summary>
        /// Returns the shared level as stored. Every other level getter in this class returns this
        /// same field, so they all agree.
        /// </summary>
        protected float GetVolumeLevel()
        {
            return volume;
        }

        /// <summary>
        /// Writes the shared flag, so this is indistinguishable from any other bool setter here.
        /// </summary>
        public void SetEnabled(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Stores only the source path and listener. Because listener defaults to null, calling
        /// Open(path) without a listener clears any listener set earlier.
        /// </summary>
        public virtual void Open(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        /// <summary>
        /// Overwrites all seven fields at once, and omitted arguments fall back to Sandbox and
        /// null. For example, Initialize(a, b) after a call that registered volumeChanged removes
        /// that callback, so later level setters no longer notify. Listener and AlternatePath are
        /// not touched.
        /// </summary>
        public virtual void Initialize(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public void SetActive(bool value)
        {
            isMuted = value;
        }

        protected float GetGain()
        {
            return volume;
        }

        /// <summary>
        /// The field is written before the callback runs, so a handler that calls a getter sees the
        /// new level. There is no equality check: setting 0.5 twice invokes the callback twice with
        /// 0.5.
        /// </summary>
        protected void RaiseVolumeChanged(float value)
        {
            volume = value;
            // Without a registered callback the call reduces to the assignment alone, with no
            // exception.
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Writes source, alternate and listener together. Omitting listener stores null, which
        /// replaces any earlier listener.
        /// </summary>
        public virtual void OpenWithAlternate(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        /// <summary>
        /// Same write-then-notify sequence as RaiseVolumeChanged, so the two are interchangeable
        /// for callers.
        /// </summary>
        protected void SetVolumeLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Does nothing in this class. It changes neither the flag nor the level, so IsRunning and
        /// the other queries are unaffected unless an override changes them.
        /// </summary>
        public virtual void Stop()
        {
        }

        /// <summary>
        /// Performs the same seven assignments as Initialize, including resetting omitted callbacks
        /// to null.
        /// </summary>
        public virtual void Configure(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        /// <summary>
        /// Does nothing here, so IsPaused reports only what was last written through a bool setter,
        /// not whether Pause was called.
        /// </summary>
        public virtual void Pause()
        {
        }

        public void SetReady(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Same effect as Open. An override of one does not change the other's behaviour.
        /// </summary>
        public virtual void OpenSource(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        /// <summary>
        /// Returns the shared flag, so it answers true after any bool setter was last given true.
        /// </summary>
        public bool IsEnabled()
        {
            return isMuted;
        }

        /// <summary>
        /// Leaves every field as it is in this class: paths, callbacks, level and flag keep their
        /// current values.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Same seven-field overwrite as Initialize. Null callbacks passed here replace any stored
        /// ones.
        /// </summary>
        public virtual void ConfigureFromSource(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public bool IsActive()
        {
            return isMuted;
        }

        public bool IsReady()
        {
            return isMuted;
        }

        public void SetVisible(bool value)
        {
            isMuted = value;
        }

        public bool IsRunning()
        {
            return isMuted;
        }

        /// <summary>
        /// Writes the shared level and notifies VolumeChanged if present, exactly as every other
        /// level setter does.
        /// </summary>
        protected void SetGain(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        protected void SetAmplitude(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Identical in effect to OpenWithAlternate.
        /// </summary>
        public virtual void OpenAlternateSource(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        public virtual void Attach(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        protected float GetAmplitude()
        {
            return volume;
        }

        protected void SetLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Same seven-field overwrite. Calling it with only the two paths resets mode to Sandbox
        /// and clears all four callbacks.
        /// </summary>
        public virtual void Setup(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public bool IsMuted
        {
            get
            {
                return isMuted;
            }
            set
            {
                isMuted = value;
            }
        }

        /// <summary>
        /// Same seven-field overwrite as the other configure-style methods.
        /// </summary>
        public virtual void Apply(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public void SetRunning(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Writes-then-notifies the shared level. A later GetRmsLevel or GetMasterVolume returns
        /// this same value.
        /// </summary>
        protected void SetPeakLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        protected void SetRmsLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        protected void SetOutputLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        public bool IsLooping()
        {
            return isMuted;
        }

        /// <summary>
        /// Writes source, alternate and listener, matching OpenWithAlternate.
        /// </summary>
        public virtual void Bind(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        protected void SetMixLevel(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Stores source and listener only, matching Open.
        /// </summary>
        public virtual void Select(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        public void SetLooping(bool value)
        {
            isMuted = value;
        }

        protected void SetMasterVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        protected float GetLevel()
        {
            return volume;
        }

        protected void SetTrackVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Field initializers run for each instance before the constructor body and before any
        /// derived constructor body, so derived code sees 100000 unless it assigns another value.
        /// </summary>
        protected int BufferSize = 100000;
        /// <summary>
        /// Assigned once per instance by a static call during construction. If that call throws,
        /// the object is not created.
        /// </summary>
        protected string Token = Localization.Strings2.DLaVUm3p();

        /// <summary>
        /// Does no work: initial state is null paths and callbacks, a level of 0 and a flag of
        /// false, plus the two initialized fields above.
        /// </summary>
        public MediaPlayerBase()
        {
        }

        protected float GetPeakLevel()
        {
            return volume;
        }

        public void SetBuffered(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Same three-field write as OpenWithAlternate.
        /// </summary>
        public virtual void Route(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        protected float GetRmsLevel()
        {
            return volume;
        }

        /// <summary>
        /// Same seven-field overwrite. It does not touch Listener or AlternatePath.
        /// </summary>
        public virtual void Prepare(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public virtual void Connect(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        public virtual void Assign(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        /// <summary>
        /// Same seven-field overwrite as Initialize.
        /// </summary>
        public virtual void Register(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        protected float GetOutputLevel()
        {
            return volume;
        }

        public bool IsOpen()
        {
            return isMuted;
        }

        protected void SetChannelVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Same seven-field overwrite. A later open-style call keeps these values except
        /// SourcePath.
        /// </summary>
        public virtual void Load(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public void SetSilent(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Write-then-notify on the shared level, like every other level setter.
        /// </summary>
        protected void SetBaseVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Stores source and listener, matching Open.
        /// </summary>
        public virtual void Redirect(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        protected float GetMixLevel()
        {
            return volume;
        }

        protected float GetMasterVolume()
        {
            return volume;
        }

        public void SetOpen(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Same seven-field overwrite as Initialize.
        /// </summary>
        public virtual void Define(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public bool IsSilent()
        {
            return isMuted;
        }

        public bool IsPaused()
        {
            return isMuted;
        }

        protected float GetTrackVolume()
        {
            return volume;
        }

        /// <summary>
        /// Replaces all seven fields. Despite the name, there is no merge: null arguments overwrite
        /// stored callbacks.
        /// </summary>
        public virtual void Update(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public virtual void Refer(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        public void SetPaused(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Same shared level write and optional notification.
        /// </summary>
        protected void SetSourceVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        public bool IsBuffered()
        {
            return isMuted;
        }

        /// <summary>
        /// Same seven-field overwrite.
        /// </summary>
        public virtual void Map(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        public virtual void Point(string sourcePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            Listener = listener;
        }

        public void SetStreaming(bool value)
        {
            isMuted = value;
        }

        protected float GetChannelVolume()
        {
            return volume;
        }

        public void SetConnected(bool value)
        {
            isMuted = value;
        }

        public void SetSeeking(bool value)
        {
            isMuted = value;
        }

        public void SetCached(bool value)
        {
            isMuted = value;
        }

        protected float GetBaseVolume()
        {
            return volume;
        }

        protected float GetSourceVolume()
        {
            return volume;
        }

        /// <summary>
        /// Same seven-field overwrite.
        /// </summary>
        public virtual void Mount(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        /// <summary>
        /// Does nothing in this class. Derived classes supply any behaviour.
        /// </summary>
        public virtual void Close2()
        {
        }

        /// <summary>
        /// Same seven-field overwrite as Initialize.
        /// </summary>
        public virtual void Bootstrap(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        /// <summary>
        /// Same three-field write as OpenWithAlternate.
        /// </summary>
        public virtual void Chain(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        /// <summary>
        /// Writes the same flag that backs IsMuted, so it matches setting the property.
        /// </summary>
        public void SetMuted(bool value)
        {
            isMuted = value;
        }

        /// <summary>
        /// Same three-field write as OpenWithAlternate.
        /// </summary>
        public virtual void Hook(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        /// <summary>
        /// Does nothing here and leaves all state in place.
        /// </summary>
        public virtual void Finish()
        {
        }

        /// <summary>
        /// Property form of the level: the setter follows the same write-then-notify order, so
        /// Volume = 0.8f behaves like SetVolumeLevel(0.8f).
        /// </summary>
        protected float Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
                if (VolumeChanged != null)
                {
                    VolumeChanged.Invoke(value);
                }
            }
        }

        public bool IsStreaming()
        {
            return isMuted;
        }

        public bool IsConnected()
        {
            return isMuted;
        }

        public bool IsSeeking()
        {
            return isMuted;
        }

        /// <summary>
        /// Same seven-field overwrite as Initialize.
        /// </summary>
        public virtual void Establish(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        /// <summary>
        /// Write-then-notify on the shared level.
        /// </summary>
        protected void SetTargetVolume(float value)
        {
            volume = value;
            if (VolumeChanged != null)
            {
                VolumeChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Same seven-field overwrite.
        /// </summary>
        public virtual void Resolve(string sourcePath, string targetPath, ApiEnvironment mode = ApiEnvironment.Sandbox, SignalHandler filter = null, ActionHandler options = null, ProgressCallback volumeChanged = null, ErrorCallback policy = null)
        {
            SourcePath = sourcePath;
            TargetPath = targetPath;
            Mode = mode;
            Filter = filter;
            Options = options;
            VolumeChanged = volumeChanged;
            Policy = policy;
        }

        /// <summary>
        /// Same three-field write as OpenWithAlternate.
        /// </summary>
        public virtual void Queue(string sourcePath, string alternatePath, ResponseCallback listener = null)
        {
            SourcePath = sourcePath;
            AlternatePath = alternatePath;
            Listener = listener;
        }

        public bool IsCached()
        {
            return isMuted;
        }

        /// <summary>
        /// Writes the shared flag, so after SetDirty(true) every Is* query and the IsMuted property
        /// read true.
        /// </summary>
        public void SetDirty(bool value)
        {
            isMuted = value;
        }
    }
}
