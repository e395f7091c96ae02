namespace company.cad.virtual_licenses
{
    #region Enums

    /// <summary>
    /// Error codes are negative so that zero and positive values can mean success.
    /// </summary>
    public enum LoadOemStringErrorCodes : int
    {
        losOk = 0,
        losResourceNotFound = -1,
        losBufferTooSmall = -2
    }

    /// <summary>
    /// Ok through WrongPassword count up from 0; Failed is fixed at -100, apart from that sequence.
    /// </summary>
    internal enum UserSelectVirtualLicenseResultCodes : int
    {
        usvlOk = 0,
        usvlInvalidInputData,
        usvlNullLicense,
        usvlWrongPassword,
        /// <summary>
        /// Kept negative, well away from the sequential codes, so new codes can be added after
        /// WrongPassword.
        /// </summary>
        usvlFailed = -100
    }

    /// <summary>
    /// UserSelectVirtualLicense results that the selection window answers on their own.
    /// </summary>
    internal enum LicenseErrors : int
    {
        /// <summary>
        /// The group's serial number is protected by a password that was not given.
        /// </summary>
        erBucketProtected = UserSelectVirtualLicenseResultCodes.usvlWrongPassword
    }

    internal enum PromptBucketPasswordResultCodes : int
    {
        pbpOk = 0,
        pbpCancel,
        pbpInvalidBucketSerialNumber,
        pbpFailedStoreBucket
    }

    /// <summary>
    /// Values follow declaration order from 0, so reordering members changes the codes exchanged
    /// with native code.
    /// </summary>
    internal enum GetBucketsResultCodes : int
    {
        gbOk = 0,
        gbInvalidArguments,
        gbFailedLoadStoredBuckets,
        gbFailedWebRequest,
        gbClientIsOffline,
        gbServersNotReachable
    }

    internal enum GetTokensGroupsResultCodes : int
    {
        gtgOk = 0,
        gtgInvalidBucketSerialNumber,
        gtgFailedGetBucketOnlineStatus,
        gtgUnknownBucketStatus,
        gtgWrongBucketPassword,
        gtgFailedGetTokenStatus,
        gtgEmptyTokenStatusResponse,
    }

    public enum RemoveStoredBucketResultCodes : int
    {
        rsbOk = 0,
        rsbInvalidBucketSerialNumber,
        rsbFailedRemoveBucket
    }

    public enum ReleaseTokenResultCodes : int
    {
        rtOk = 0,
        rtInvalidTokensGroup,
        rtEmptyTokensGroup,
        rtFailedGetCurrentToken,
        rtTokenMismatch,
        rtFailedPlugOut,
        /// <summary>
        /// The release failed in the system or in the licence client; the native side leaves the
        /// Win32 error to read.
        /// </summary>
        SystemError,
        PassportClientError
    }

    public enum GetPluggedTokenResultCodes : int
    {
        gptOk = 0,
        gptNoLicense,
        gptLicenseNotAvailable,
        gptFailedConvertIntoGroup,
        gptLicenseExpired,
        gptLicenseNotFound
    }

    /// <summary>
    /// NotSet is -1 so that 0, 1 and 2 stay the real choices.
    /// </summary>
    public enum TokenPlugOutPropmptOptionValues : int
    {
        KeepAndClose = 0,
        ReleaseAndClose = 1,
        /// <summary>
        /// Asks the user on exit whether to release the licence.
        /// </summary>
        Ask = 2,
        NotSet = -1
    }

    #endregion
}
