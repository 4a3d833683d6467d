// Stand-in for the console SDK's DravoraEncryptionHelper: only the members that the binding calls.
package tv.dravora.console.api;

public class DravoraEncryptionHelper {
}
