// Stand-in for the Small Basic library.
namespace Microsoft.SmallBasic.Library;

public delegate void SmallBasicCallback();
