// Stand-in for the publisher SDK namespaces rdm, PeldaLor and ElsaTor1: src files import them but use
// none of their members; a namespace exists only with a type in it.
namespace rdm { public static class Marker { } }
namespace PeldaLor { public static class Marker { } }
namespace ElsaTor1 { public static class Marker { } }
