namespace Hart.MptSpecific.Commands
{
    /// <summary>
    /// Operation on one entry of a user table (commands 148/149, first data byte).
    /// </summary>
    public enum UserTableOpCodes : byte
    {
        Read = 1,
        Write = 3
    }
}
