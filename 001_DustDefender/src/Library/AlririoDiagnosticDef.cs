/*
 * Unsigned codes for reading and starting memory and HDD diagnostics, plus a test-depth selector.
 * The get, set and sub-function enums are each numbered 0, 1, 2 in declaration order.
 */
namespace Library
{
    public enum AlririoGetDiagnosticCommand : uint
    {
        GetAlririoDiagnosticCapability,
        GetAlririoMemoryDiagnosticResult,
        GetAlririoHDDDiagnosticResult
    }

    public enum AlririoSetDiagnosticCommand : uint
    {
        ClearDiagnosticLog,
        SetAlririoMemoryDiagnostic,
        SetAlririoHDDDiagnostic
    }

    public enum AlririoDiagnosticSubFunction : uint
    {
        Default,
        FullTest,
        QuickTest
    }

    /// <summary>
    /// Bit flags, so a value of 0x03 carries both memory and HDD support.
    /// </summary>
    public enum DiagnosticCapability : uint
    {
        AlririoMemoryDiagnosticSupported = 0x01,
        AlririoHDDDiagnosticSupported = 0x02
    }
}
