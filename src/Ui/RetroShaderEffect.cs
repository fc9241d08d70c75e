/*
 * Builds WPF pixel-shader effects for a scanline or CRT look by compiling embedded HLSL at run
 * time with the system shader compiler. Create picks the source for a kind, compiles it once,
 * caches the result, including failures, and wraps the shared frozen shader in a new effect
 * instance. The Size property feeds register c0, which gives the shader the game and display
 * sizes, while Input is sampled with nearest-neighbour filtering.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace JPEmuRenamer.Ui;

/// <summary>
/// WPF の表示物へ掛けるピクセルシェーダー。走査線や CRT の見え方を
/// 描画の段階でだけ足す。
/// </summary>
public sealed partial class RetroShaderEffect : ShaderEffect
{
    /// <summary>
    /// Both shaders share this header, which declares the sampler, the c0 size vector and PI.
    /// </summary>
    private const string Common = """

        sampler2D input : register(s0);
        float4 size : register(c0); // x,y = ゲームの解像度、z,w = 表示上の大きさ
        static const float PI = 3.14159265;

        """;

    /// <summary>
    /// Within each game row, l runs 0 to 1, so brightness goes from 0.55 at the row edges to 1.15
    /// at its centre.
    /// </summary>
    private const string ScanlinesSource = Common + """

        float4 main(float2 uv : TEXCOORD) : COLOR
        {
            float4 c = tex2D(input, uv);
            float l = frac(uv.y * size.y);
            float s = 0.55 + 0.6 * pow(sin(l * PI), 1.4);
            return float4(saturate(c.rgb * s), c.a);
        }
        """;

    /// <summary>
    /// Coordinates are bent outward in proportion to the square of the other axis: a corner at
    /// (1,1) maps to p = 1.0225 and turns black. Screen columns cycle through red, green and blue
    /// tints, and v darkens the edges (it is 1 at the centre).
    /// </summary>
    private const string CrtSource = Common + """

        float4 main(float2 uv : TEXCOORD) : COLOR
        {
            float2 cc = uv * 2.0 - 1.0;
            float2 bent = cc * (1.0 + float2(cc.y * cc.y, cc.x * cc.x) * 0.045);
            float2 p = bent * 0.5 + 0.5;
            if (p.x < 0.0 || p.x > 1.0 || p.y < 0.0 || p.y > 1.0) return float4(0, 0, 0, 1);
            float4 c = tex2D(input, p);
            float l = frac(p.y * size.y);
            float s = 0.5 + 0.65 * pow(sin(l * PI), 1.6);
            float m = fmod(floor(uv.x * size.z), 3.0);
            float3 mask = m < 1.0 ? float3(1.0, 0.8, 0.8) : (m < 2.0 ? float3(0.8, 1.0, 0.8) : float3(0.8, 0.8, 1.0));
            float v = pow(16.0 * p.x * p.y * (1.0 - p.x) * (1.0 - p.y), 0.18);
            return float4(saturate(c.rgb * s * mask * v * 1.15), 1.0);
        }
        """;

    // Windows に入っているシェーダーコンパイラをその場で呼ぶ。
    // d3dcompiler_47.dll は Windows に同梱されているので、外部プロセスを起動せずにすむ。
    [DllImport("d3dcompiler_47.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern unsafe int D3DCompile(
        byte* src, nuint srcSize, string? sourceName,
        nint defines, nint include, [MarshalAs(UnmanagedType.LPStr)] string entry,
        [MarshalAs(UnmanagedType.LPStr)] string target, uint flags1, uint flags2,
        out nint code, out nint errors);

    /// <summary>
    /// A null value records an unknown kind or a failed compile, so neither is tried again.
    /// </summary>
    private static readonly Dictionary<string, PixelShader?> Cache = [];

    /// <summary>
    /// Nearest-neighbour sampling keeps the game's pixels sharp before the effect is applied.
    /// </summary>
    public static readonly DependencyProperty InputProperty =
        RegisterPixelShaderSamplerProperty(nameof(Input), typeof(RetroShaderEffect), 0, SamplingMode.NearestNeighbor);

    public static readonly DependencyProperty SizeProperty =
        DependencyProperty.Register(nameof(Size), typeof(System.Windows.Media.Media3D.Point4D), typeof(RetroShaderEffect),
            new UIPropertyMetadata(new System.Windows.Media.Media3D.Point4D(256, 240, 768, 720), PixelShaderConstantCallback(0)));

    public Brush Input
    {
        get => (Brush)GetValue(InputProperty);
        set => SetValue(InputProperty, value);
    }

    public System.Windows.Media.Media3D.Point4D Size
    {
        get => (System.Windows.Media.Media3D.Point4D)GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }

    private RetroShaderEffect(PixelShader shader)
    {
        PixelShader = shader;
        // Pushes the current property values into the new shader's registers.
        UpdateShaderValue(InputProperty);
        UpdateShaderValue(SizeProperty);
    }

    /// <summary>
    /// 画面の表し方から、WPF に出すピクセルシェーダーを起こす。
    /// コンパイルに失敗したら null。
    /// </summary>
    public static RetroShaderEffect? Create(string kind)
    {
        if (!Cache.TryGetValue(kind, out var shader))
        {
            var source = kind switch { "Scanlines" => ScanlinesSource, "Crt" => CrtSource, _ => null };
            shader = source == null ? null : Compile(source);
            // The result is stored even when null, so each kind is compiled at most once.
            Cache[kind] = shader;
        }
        return shader == null ? null : new RetroShaderEffect(shader);
    }

    private static unsafe PixelShader? Compile(string source)
    {
        try
        {
            // The sources are plain ASCII, so the byte count equals the character count passed to
            // the compiler.
            var bytes = Encoding.ASCII.GetBytes(source);
            int hr;
            nint code, errors;
            fixed (byte* p = bytes)
                hr = D3DCompile(p, (nuint)bytes.Length, null, nint.Zero, nint.Zero,
                    "main", "ps_3_0", 1 << 15, 0, out code, out errors);
            if (errors != nint.Zero) Release(errors);
            // A negative HRESULT or a missing code blob means compilation failed.
            if (hr < 0 || code == nint.Zero) return null;

            // The compiled bytes are copied into a managed array before the blob is released.
            var data = BlobBytes(code);
            Release(code);

            var shader = new PixelShader();
            shader.SetStreamSource(new MemoryStream(data));
            // Freezing lets the one cached shader be shared by every effect created from it.
            shader.Freeze();
            return shader;
        }
        catch (Exception) { return null; }
    }
}
