/*
 * Plays interleaved 16-bit stereo frames from an emulator core through WASAPI, and falls back to
 * WaveOut if WASAPI cannot be opened. Write converts each frame to float, resamples it to the
 * output rate by linear interpolation, and pushes it into a ring buffer. The player thread pulls
 * from the same ring through Read. The ring and its positions are shared and are touched only
 * under gate. While RateControl is on, the resampling ratio is nudged so the amount buffered
 * settles near TargetLatencyMs.
 */
using CoreAudio = NAudio.CoreAudioApi;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// コアのオーディオを WASAPI で出す。出るレートは出力側で決まるので、
/// クライアント側でリサンプルし、遅延は比率を微調整して抑える。
/// </summary>
public sealed class AudioOutput : IDisposable, NAudio.Wave.IWaveProvider
{
    private readonly float[] ring;
    private readonly object gate = new();
    /// <summary>
    /// count is measured in floats, two per frame; readPos and writePos wrap modulo ring.Length.
    /// </summary>
    private int readPos, writePos, count;
    private NAudio.Wave.IWavePlayer player;
    private double inputRate;
    public NAudio.Wave.WaveFormat WaveFormat { get; }
    public int OutputRate { get; }
    public float Volume { get; set; } = 1f;
    public bool RateControl { get; set; } = true;
    public int TargetLatencyMs { get; }
    public string DeviceDescription { get; } = "";

    public AudioOutput(double inputRate, string deviceId, int sampleRate, bool exclusive, int latencyMs)
    {
        // A non-positive input rate falls back to 44100 so the resampling ratio never becomes zero
        // or negative.
        this.inputRate = inputRate > 0 ? inputRate : 44100;
        TargetLatencyMs = Math.Clamp(latencyMs, 16, 500);
        CoreAudio.MMDevice device = null;
        try
        {
            using var en = new CoreAudio.MMDeviceEnumerator();
            device = string.IsNullOrEmpty(deviceId)
                ? en.GetDefaultAudioEndpoint(CoreAudio.DataFlow.Render, CoreAudio.Role.Multimedia)
                : en.GetDevice(deviceId);
        }
        catch { }   // 出力先が無い/未対応でも無音でプレイは続ける
        // With exclusive mode or no device, the rate is 44100 or 48000; any other requested rate
        // becomes 48000.
        int rate = (sampleRate == 44100 || sampleRate == 48000) ? sampleRate : 48000;
        NAudio.Wave.WasapiOut wasapi = null;
        if (device != null)
        {
            if (!exclusive)
            {
                // 共有モードは OS のミックス先のサンプルレートで開く。
                try { rate = device.AudioClient.MixFormat.SampleRate; } catch { }
            }
            DeviceDescription = device.FriendlyName;
        }
        OutputRate = rate;
        WaveFormat = NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(rate, 2);
        // The ring holds at least half a second, or four times the target latency if that is
        // longer; at 48000 Hz and 64 ms that is max(24000, 12288) frames, which is 48000 floats.
        ring = new float[Math.Max(rate / 2, rate * TargetLatencyMs * 4 / 1000) * 2];
        if (device != null)
        {
            try
            {
                wasapi = new NAudio.Wave.WasapiOut(device,
                    exclusive ? CoreAudio.AudioClientShareMode.Exclusive : CoreAudio.AudioClientShareMode.Shared,
                    true, Math.Max(10, TargetLatencyMs / 2));
                wasapi.Init(this);
                wasapi.Play();
                player = wasapi;
            }
            catch
            {
                wasapi?.Dispose();
                player = null;   // 開けなければ WaveOut に切り替える
            }
        }
        // If WaveOut also fails, player stays null and IsPlaying is false, yet Write still fills
        // the ring, and Push drops the oldest frames once it is full.
        if (player == null)
        {
            try
            {
                var w = new NAudio.Wave.WaveOutEvent { DesiredLatency = Math.Max(40, TargetLatencyMs) };
                w.Init(this);
                w.Play();
                player = w;
            }
            catch { }
        }
    }

    public bool IsPlaying => player != null;

    public void SetInputRate(double rate) { if (rate > 0) lock (gate) inputRate = rate; }

    /// <summary>バッファに残っている音の長さ。</summary>
    public double BufferedMs { get { lock (gate) return count / 2 * 1000.0 / OutputRate; } }

    public void Clear() { lock (gate) readPos = writePos = count = 0; }

    /// <summary>フレームをリサンプルしてバッファに積む。バッファが目標より多いほど比率を上げる。</summary>
    public unsafe void Write(short* frames, int frameCount)
    {
        if (frameCount <= 0) return;
        lock (gate)
        {
            // ratio is input frames per output sample; for example, 32000 in and 48000 out gives
            // about 0.667, so each input frame yields about 1.5 output frames.
            double ratio = inputRate / OutputRate;
            if (RateControl)
            {
                // 目標遅延との差に応じて比率を最大 ±0.5% 動かす
                double target = TargetLatencyMs / 1000.0 * OutputRate * 2;  // バッファがこの数で出力と釣り合う
                // At 48000 Hz and 64 ms the target is 6144 floats; with 9216 buffered, err is 0.5
                // and ratio grows by 0.25%, so fewer samples are produced and the buffer drains
                // toward the target.
                double err = Math.Clamp((count - target) / Math.Max(1, target), -1, 1);
                ratio *= 1 + 0.005 * err;
            }
            for (int i = 0; i < frameCount; i++)
            {
                float l = frames[i * 2] / 32768f, r = frames[i * 2 + 1] / 32768f;
                // frac is the output position between the previous frame and this one, and it
                // carries over between calls, so resampling stays continuous across Write calls.
                while (frac < 1)
                {
                    Push(lastL + (l - lastL) * (float)frac, lastR + (r - lastR) * (float)frac);
                    frac += ratio;
                }
                frac -= 1;
                lastL = l; lastR = r;
            }
        }
    }

    private double frac;
    private float lastL, lastR;
    private void Push(float l, float r)
    {
        if (count + 2 > ring.Length) { readPos = (readPos + 2) % ring.Length; count -= 2; } // 遅れ過ぎたら古い音を捨てる
        ring[writePos] = l; ring[writePos + 1] = r;
        writePos = (writePos + 2) % ring.Length; count += 2;
    }

    public int Read(byte[] buffer, int offset, int bytes)
    {
        // Each IEEE float sample takes four bytes, matching WaveFormat.
        int n = bytes / 4;
        float vol = Volume;
        lock (gate)
        {
            for (int i = 0; i < n; i++)
            {
                float v = 0;
                // On underrun, Read writes silence instead of waiting for data.
                if (count > 0) { v = ring[readPos] * vol; readPos = (readPos + 1) % ring.Length; count--; }
                BitConverter.TryWriteBytes(new Span<byte>(buffer, offset + i * 4, 4), v);
            }
        }
        // Read always reports the full request as filled, so the player keeps pulling even when
        // the ring is empty.
        return bytes;
    }

    public void Dispose()
    {
        // A failing Stop is ignored so that the player is still disposed.
        try { player?.Stop(); } catch { }
        player?.Dispose();
        player = null;
    }

    /// <summary>設定画面で選ばせる出力先の一覧。</summary>
    public static List<(string Id, string Name)> Devices()
    {
        var list = new List<(string, string)>();
        try
        {
            using var en = new CoreAudio.MMDeviceEnumerator();
            foreach (var d in en.EnumerateAudioEndPoints(CoreAudio.DataFlow.Render, CoreAudio.DeviceState.Active))
                list.Add((d.ID, d.FriendlyName));
        }
        catch { }
        // If enumeration fails partway, the list holds the entries gathered so far, possibly none.
        return list;
    }
}
