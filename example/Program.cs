// The start: builds the game's scene, then reads the host's commands from standard input, one a line,
// until the input ends or the game quits.
Host host = new Host();
string line;
while (!host.Quit && (line = System.Console.ReadLine()) != null)
{
    host.Run(line);
}
