namespace JPEmuRenamer.Ui;

/// <summary>D3DCompile が返す ID3DBlob を COM の vtable で直接扱う。</summary>
public sealed partial class RetroShaderEffect
{
    // ID3DBlob の vtable: IUnknown の QueryInterface, AddRef, Release の後に GetBufferPointer, GetBufferSize
    private static unsafe nint* VTable(nint blob) => *(nint**)blob;

    private static unsafe void Release(nint blob)
        => ((delegate* unmanaged[Stdcall]<nint, uint>)VTable(blob)[2])(blob);

    /// <summary>ブロブの中身の写し。</summary>
    private static unsafe byte[] BlobBytes(nint blob)
    {
        var pointer = ((delegate* unmanaged[Stdcall]<nint, nint>)VTable(blob)[3])(blob);
        var size = ((delegate* unmanaged[Stdcall]<nint, nuint>)VTable(blob)[4])(blob);
        return new ReadOnlySpan<byte>((void*)pointer, checked((int)size)).ToArray();
    }
}
