namespace Hart.MptSpecific.Commands {
    /// <summary>
    /// Implicit values are 0 to 3 in declaration order, so reordering the members changes the wire
    /// values.
    /// </summary>
    public enum CjcTypes : byte {
        NoCJC = 0,
        WithCJC,
        ExternalCJC,
        RemoteCJC
    };    
}
