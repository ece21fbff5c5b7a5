// Stand-in for the Galralin framework: an object with a name and a code.
namespace Ixtetor.Galralin;

public interface INameCodeObject
{
    string Name { get; set; }

    string Code { get; set; }
}
