// Stand-in for the console SDK's DravoraInputMapper: only the members that the binding calls.
package tv.dravora.console.api;

public class DravoraInputMapper {
}
