/* Stand-in for the native CopyMinder copy-protection library (cm.dll), which these machines don't have.
   Every call refuses with code 88, "This program has not been protected by CopyMinder", a code that
   CopyMinder.ErrorText knows. It never answers success and hands out no data. */
#define REFUSED 88

int CM_CheckProtection(int options) { return REFUSED; }
int CM_CheckProtectionAlg1(int options, int *algVars, int *algResult) { return REFUSED; }
int CM_GetDid(char *did) { return REFUSED; }
int CM_GetExpiryDate(int *expiryDate) { return REFUSED; }
int CM_GetExtendedError(char *extendedError) { return REFUSED; }
int CM_GetFeatures(int *features) { return REFUSED; }
int CM_GetLastSuccess(int *lastSuccess) { return REFUSED; }
int CM_GetLocalExecsLeft(int *localExecsLeft) { return REFUSED; }
int CM_GetMaxNetUsers(int *maxNetUsers) { return REFUSED; }
int CM_GetNextWebAccess(int *nextWebAccess) { return REFUSED; }
int CM_GetProductCode(char *prodcode) { return REFUSED; }
int CM_GetProductKeyA(char *prodkey) { return REFUSED; }
int CM_GetWebExecsLeft(int *webExecsLeft) { return REFUSED; }
int CM_IsItTrial(int *isTrial) { return REFUSED; }
int CM_EndNetworkUser(void) { return REFUSED; }
int CM_GetNetworkUserID(int *netUserID) { return REFUSED; }
int CM_EndNetworkUserID(int netUserID) { return REFUSED; }
int CM_SDA_Read(unsigned char *buffer, int offset, int numBytesToRead, int *numBytesRead, int flags) { return REFUSED; }
int CM_SDA_Write(unsigned char *buffer, int offset, int numBytesToWrite, int *numBytesWritten, int flags) { return REFUSED; }
