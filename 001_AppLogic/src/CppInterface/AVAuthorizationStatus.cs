namespace CppInterface
{
    public enum AVAuthorizationStatus
    {
        /// <summary>
        /// The order gives these members the values 0 to 3, and a value passed across from the
        /// native side maps to them by position, so members must not be reordered or inserted.
        /// </summary>
        AVAuthorizationStatusNotDetermined, // Explicit user permission is required for media capture, but the user has not yet granted or denied such permission.
        AVAuthorizationStatusRestricted,
        AVAuthorizationStatusDenied,    // User has explicitly denied this application access to media capture devices.
        AVAuthorizationStatusAuthorized // User has explicitly granted this application access to media capture devices.
    }
}
