// Stand-in for the web host of the coin pictures: answers every request with one blank PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

var picture = new MemoryStream();
var bitmap = new Bitmap(320, 240);
Graphics.FromImage(bitmap).Clear(Color.White);
bitmap.Save(picture, ImageFormat.Png);
byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + picture.Length + "\r\n\r\n");
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("Listening on " + listener.LocalEndpoint);
while (true)
{
	using TcpClient client = listener.AcceptTcpClient();
	var request = new StreamReader(client.GetStream());
	while (!string.IsNullOrEmpty(request.ReadLine()))
	{
	}
	client.GetStream().Write(head, 0, head.Length);
	picture.WriteTo(client.GetStream());
}
