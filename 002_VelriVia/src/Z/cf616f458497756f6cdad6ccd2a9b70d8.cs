namespace Z {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Starksoft.Net.Proxy;
    using System.Security.Authentication;
    internal sealed partial class cf616f458497756f6cdad6ccd2a9b70d8 : VelriVia.IComm, cd325f6c60b6487af127c136a013afed3, IDisposable
    {
        /// <summary>
        /// Maps a WebException to the client's own errors: failures of a particular status for a
        /// request carrying a non-zero kind become a connection error naming the server address;
        /// everything else keeps the HTTP or FTP status code when a response exists.
        /// </summary>
        private static System.Exception CreateWebException(c1c94d8911eed18bbf18345769d205920 request, WebException exception)
        {
            if (((int) exception.Status != c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe1e)) || (request == null) || ((short) request.c39544b3df1844037fb173908b6b8a4bd == 0))
            {
                int statusCode = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe22);
                if (exception.Response is HttpWebResponse)
                {
                    statusCode = (int) ((HttpWebResponse) exception.Response).StatusCode;
                }
                else if (exception.Response is FtpWebResponse)
                {
                    statusCode = (int) ((FtpWebResponse) exception.Response).StatusCode;
                }
                return new c52c1dd13fed3ca739d3ae792551a91d(statusCode, c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf405)), exception);
            }
            string format = (((short) request.c39544b3df1844037fb173908b6b8a4bd == c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe26)) ? c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf473)) : c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf432)));
            // The explicitly set address is preferred over the default one when naming the server.
            return new c3711d8936a6ffcfff8b694ec612e001c(string.Format(format, request.c256c1c303e0910d6640065e9b2f16c28.cef73f08bfa207a07e1af393c752d134c ?? request.c256c1c303e0910d6640065e9b2f16c28.c903fa45bcdfeb8a53a5b3bf68f2c7816), exception);
        }

        private static void AddHeaders(HttpWebRequest request, Dictionary<string, string> headers)
        {
            if (headers != null)
            {
                // Headers are copied only when the dictionary is non-null and has entries.
                if (headers.Count > c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe2a))
                {
                    foreach (KeyValuePair<string, string> pair in headers)
                    {
                        request.Headers.Add(pair.Key, pair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a TCP connection to the server, directly or through the configured proxy,
        /// honouring the connect timeout and setting send and receive timeouts afterwards.
        /// </summary>
        private TcpClient Connect(string host, int port)
        {
            TcpClient client = null;
            int proxyTargetPort = port;
            // A port of zero means the proxy target port is picked from the address scheme, since
            // a proxy needs an explicit port.
            if (proxyTargetPort == 0)
            {
                proxyTargetPort = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe2e);
                string address = cef73f08bfa207a07e1af393c752d134c ?? c903fa45bcdfeb8a53a5b3bf68f2c7816;
                if (address.StartsWith(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf4bc), StringComparison.OrdinalIgnoreCase))
                {
                    proxyTargetPort = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe36);
                }
            }
            IProxyClient proxyClient = null;
            if (!string.IsNullOrEmpty(c5fdfb7b22d6c3f4a04fd3b997921c8bb))
            {
                string proxyHost;
                int proxyPort;
                cabf8f10bda48919b8008a1a0868f60cf(out proxyHost, out proxyPort);
                proxyClient = CreateProxyClient(c172fe7081921b3d9ad1f643810041aa4, proxyHost, proxyPort);
            }
            if (proxyClient == null)
            {
                try
                {
                    client = new TcpClient();
                    // A missing or zero connect timeout means a blocking connect with no time
                    // limit.
                    if (!c96c423055eae2f26754752b5816da85b.HasValue || (c96c423055eae2f26754752b5816da85b.Value == 0))
                    {
                        client.Connect(host, port);
                    }
                    else
                    {
                        IAsyncResult asyncResult = client.BeginConnect(host, port, null, null);
                        System.Threading.WaitHandle asyncWaitHandle = asyncResult.AsyncWaitHandle;
                        try
                        {
                            // The timeout value is in seconds; on expiry the half-open client is
                            // closed by the catch block below.
                            if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds((double) c96c423055eae2f26754752b5816da85b.Value), false))
                            {
                                throw new c3711d8936a6ffcfff8b694ec612e001c(string.Format(c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf473)), host), null);
                            }
                            client.EndConnect(asyncResult);
                            if (!client.Connected)
                            {
                                throw new c3711d8936a6ffcfff8b694ec612e001c(string.Format(c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf4cd)), host), null);
                            }
                        }
                        finally
                        {
                            // The wait handle is released whether the connect succeeded, failed or
                            // timed out.
                            asyncWaitHandle.Close();
                        }
                    }
                }
                catch
                {
                    // Any failure closes the socket before rethrowing, so no connection leaks to
                    // the caller.
                    if (client != null)
                    {
                        client.Close();
                        client = null;
                    }
                    throw;
                }
            }
            else if (!c96c423055eae2f26754752b5816da85b.HasValue || (c96c423055eae2f26754752b5816da85b.Value == 0))
            {
                client = proxyClient.CreateConnection(host, proxyTargetPort);
            }
            else
            {
                // The completion handler must be attached before starting, since the asynchronous
                // connect can finish at once.
                proxyClient.CreateConnectionAsyncCompleted += new EventHandler<CreateConnectionAsyncCompletedEventArgs>(c890ffdbca94366492e0b672c75e5f06e);
                proxyClient.CreateConnectionAsync(host, proxyTargetPort);
                this.c9e39875b40a8a8eebcada7ebedc2d674 = new AutoResetEvent(c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe3e) != 0);
                try
                {
                    // The timeout is converted from seconds to milliseconds here; the event is set
                    // by the completion handler.
                    bool signaled = this.c9e39875b40a8a8eebcada7ebedc2d674.WaitOne(((int) this.c96c423055eae2f26754752b5816da85b.Value) * c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe42));
                    client = proxyClient.TcpClient;
                    // Both a timeout and a completed but failed connection close whatever socket
                    // the proxy client created.
                    if (!signaled || !client.Connected)
                    {
                        string format = !signaled ? c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf473)) : c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf4cd));
                        if (client != null)
                        {
                            client.Close();
                            client = null;
                        }
                        throw new c3711d8936a6ffcfff8b694ec612e001c(string.Format(format, host), c6d9af444a9533c9ba9db667a27521e92.ce7e0d32ebab5059bd31daa93d502819e(proxyClient));
                    }
                }
                finally
                {
                    this.c9e39875b40a8a8eebcada7ebedc2d674.Close();
                    this.c9e39875b40a8a8eebcada7ebedc2d674 = null;
                }
            }
            // A proxy client can hand back no connection without throwing, so a null client is
            // still reported as a failure.
            if (client == null)
            {
                throw new c3711d8936a6ffcfff8b694ec612e001c(string.Format(c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf506)), host), null);
            }
            if (c992ebc3d6146f0a7d571ef1f04e3ac51.HasValue)
            {
                // Send and receive timeouts are also given in seconds and scaled to milliseconds
                // for the socket.
                client.SendTimeout = ((int) c992ebc3d6146f0a7d571ef1f04e3ac51.Value) * c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe46);
                client.ReceiveTimeout = ((int) c992ebc3d6146f0a7d571ef1f04e3ac51.Value) * c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe4a);
            }
            return client;
        }

        /// <summary>
        /// Chooses the proxy client for the configured proxy type; any type not matched explicitly
        /// falls back to the default client with the stored user name.
        /// </summary>
        private IProxyClient CreateProxyClient(VelriVia.ProxyType proxyType, string proxyHost, int proxyPort)
        {
            IProxyClient c;
            switch (proxyType)
            {
                case VelriVia.ProxyType.Socks4:
                    c = new c6e929890a633c4fe4bd5e77bb8991315(proxyHost, proxyPort);
                    break;

                case VelriVia.ProxyType.Http1_1:
                    // Credentials are passed to the HTTP 1.1 proxy only when both the user name
                    // and the password are non-empty; otherwise it connects without
                    // authentication.
                    if (!string.IsNullOrEmpty(this.cb2d4970c2a209cdced9621f99d104034) && !string.IsNullOrEmpty(this.c4004bbaabfd0e3717d788b4f24c9b1a4()))
                    {
                        c = new c89dbb5a614703c3139d881759279db25(proxyHost, proxyPort, this.cb2d4970c2a209cdced9621f99d104034, this.c4004bbaabfd0e3717d788b4f24c9b1a4());
                    }
                    else
                    {
                        c = new c1ebb65634c090b271485f2d5713a09f3(proxyHost, proxyPort);
                    }
                    break;

                case VelriVia.ProxyType.Http1_0:
                    c = new c62eb5c791cc5e41cfe24fb26b66cee48(proxyHost, proxyPort, this.cb2d4970c2a209cdced9621f99d104034 ?? string.Empty);
                    break;

                default:
                    c = new c23987bda3b4a62e92a7fb0fc34a297b2(proxyHost, proxyPort, this.cb2d4970c2a209cdced9621f99d104034 ?? string.Empty);
                    break;
            }
            return c;
        }

        /// <summary>
        /// Splits raw response bytes into ASCII header lines and the remaining body bytes, scanning
        /// one byte at a time for line breaks.
        /// </summary>
        private static bool TryParseHeaders(byte[] data, out List<string> headerLines, out byte[] body)
        {
            int num = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe52);
            bool flag = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe56) != 0;
            headerLines = new List<string>();
            body = null;
            int index = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe5a);
            while (index < data.Length)
            {
                if ((data[index] == c8f1ed7e09a4ca5ced8a7c51a5812e0e5[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe5e)]) || (data[index] == c7face018938e9a7733243688227cc759[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe62)]))
                {
                    // A line break at the start of the current line marks the blank line that ends
                    // the header block, except at the very first byte; any other line break just
                    // closes a header line.
                    flag = ((index != num) ? c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe6a) : ((num > c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe66)) ? 1 : 0)) != 0;
                    if (!flag)
                    {
                        string str = Encoding.ASCII.GetString(data, num, index - num);
                        headerLines.Add(str);
                    }
                    index += c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe6e);
                    // A CR followed by LF is consumed as one break, so CRLF and bare CR or LF
                    // endings all split lines the same way.
                    if ((data[index - c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe72)] == c8f1ed7e09a4ca5ced8a7c51a5812e0e5[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe76)]) && ((index < data.Length) && (data[index] == c7face018938e9a7733243688227cc759[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe7a)])))
                    {
                        index += c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe7e);
                    }
                    // The next line, or the body once the blank line is reached, starts after the
                    // consumed line break.
                    num = index;
                    if (!flag)
                    {
                        continue;
                    }
                    // Bytes after the blank line are copied out as the body; with none left the
                    // body is an empty array rather than null.
                    if (num < data.Length)
                    {
                        body = new byte[data.Length - num];
                        Array.Copy(data, num, body, c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe82), data.Length - num);
                        break;
                    }
                    body = new byte[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe86)];
                    break;
                }
                index += c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe8a);
            }
            // Without a terminating blank line the data is treated as incomplete: no header lines
            // are returned and the body stays null.
            if (!flag)
            {
                headerLines = null;
            }
            return flag;
        }

        /// <summary>
        /// Reads the status code and reason text from the first header line; fails when the list is
        /// null or empty, the line has the wrong prefix, or the code is not an integer.
        /// </summary>
        private static bool TryParseStatusLine(List<string> headerLines, out int statusCode, out string statusText)
        {
            statusCode = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe8e);
            statusText = null;
            if (headerLines != null)
            {
                if (headerLines.Count >= c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe92))
                {
                    if (headerLines[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe96)].StartsWith(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf555), StringComparison.OrdinalIgnoreCase))
                    {
                        string str = headerLines[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xe9e)];
                        char[] chArray1 = new char[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xea2)];
                        chArray1[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xea6)] = ' ';
                        // Runs of spaces collapse because empty entries are dropped, so the reason
                        // text is rebuilt from the remaining words joined again.
                        string[] strArray = str.Split(chArray1, StringSplitOptions.RemoveEmptyEntries);
                        if (strArray.Length >= c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xeb2))
                        {
                            statusText = strArray[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xeb6)];
                            for (int i = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xeba); i < strArray.Length; i += c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xebe))
                            {
                                statusText = statusText + cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf55e) + strArray[i];
                            }
                        }
                        if (strArray.Length >= c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xec2))
                        {
                            if (int.TryParse(strArray[c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xec6)], out statusCode))
                            {
                                return (c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xeca) != 0);
                            }
                        }
                    }
                }
            }
            return (c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xece) != 0);
        }

        /// <summary>
        /// Returns the first line whose name matches case-insensitively and is followed directly by
        /// the separator character; a line that only starts with the name, such as a longer header
        /// name, is skipped.
        /// </summary>
        private static bool TryGetHeaderValue(List<string> headerLines, string name, out string value)
        {
            value = null;
            foreach (string str in headerLines)
            {
                if (str.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                {
                    if (str.Length <= name.Length)
                    {
                        continue;
                    }
                    if (str[name.Length] != c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xed6))
                    {
                        continue;
                    }
                    value = str.Substring(name.Length + c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xeda)).Trim();
                    // A header present with a blank value still counts as found, but yields a null
                    // value.
                    if (string.IsNullOrEmpty(value))
                    {
                        value = null;
                    }
                    return (c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xede) != 0);
                }
            }
            return (c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xee2) != 0);
        }

        /// <summary>
        /// Builds one line per header, each starting with a new line and an indent, for use in
        /// error messages.
        /// </summary>
        private static StringBuilder FormatHeaders(List<string> headerLines)
        {
            StringBuilder builder = new StringBuilder(string.Empty);
            foreach (string str in headerLines)
            {
                builder.AppendFormat(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf561), Environment.NewLine, cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf574), str);
            }
            return builder;
        }

        private static StringBuilder FormatHeaders(HttpWebResponse response)
        {
            StringBuilder builder = new StringBuilder(string.Empty);
            string[] allKeys = response.Headers.AllKeys;
            for (int i = c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xee6); i < allKeys.Length; i += c87e163f411e206f87ffd6d3beb255892.c65b048d06c693c0509574563f626bd68(0xefe))
            {
                string str = allKeys[i];
                builder.AppendFormat(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf57d), new object[] { Environment.NewLine, cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf574), str, response.Headers[str] });
            }
            return builder;
        }

        private void CheckRedirect(int statusCode, List<string> headerLines)
        {
            if (cfa3b8ef902eeafc04d6c1bbb71e1bff6.Contains(statusCode))
            {
                // The address in use before the redirect is kept, so the previous server can still
                // be reached or reported.
                this.c008a76ab0513263e33a6706cfa660c67 = this.cef73f08bfa207a07e1af393c752d134c ?? new Uri(this.c903fa45bcdfeb8a53a5b3bf68f2c7816).ToString();
                // The located address overwrites the current one directly through the out
                // parameter; the thrown exception then signals the caller to retry against it.
                if (TryGetHeaderValue(headerLines, cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf59a), out this.cef73f08bfa207a07e1af393c752d134c))
                {
                    throw new cc4697e9d8ccd5d785712b1b1ff4ef015();
                }
                // A redirect status with no usable location header is an error whose message lists
                // every received header.
                throw new c30c0cd9fe75e139b13a80bb52ec65520(string.Format(c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf5ab)), FormatHeaders(headerLines).ToString()));
            }
        }

        /// <summary>
        /// Same redirect handling for responses from HttpWebRequest, reading the location from the
        /// parsed header collection.
        /// </summary>
        private static void CheckRedirect(cf616f458497756f6cdad6ccd2a9b70d8 comm, int statusCode, HttpWebResponse response)
        {
            if (cfa3b8ef902eeafc04d6c1bbb71e1bff6.Contains(statusCode))
            {
                comm.c008a76ab0513263e33a6706cfa660c67 = comm.cef73f08bfa207a07e1af393c752d134c ?? new Uri(comm.c903fa45bcdfeb8a53a5b3bf68f2c7816).ToString();
                string str = response.Headers[cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf59a)];
                // An empty location leaves the current address untouched, unlike the raw-header
                // overload which writes it before testing.
                if (!string.IsNullOrEmpty(str))
                {
                    comm.cef73f08bfa207a07e1af393c752d134c = str;
                    throw new cc4697e9d8ccd5d785712b1b1ff4ef015();
                }
                throw new c30c0cd9fe75e139b13a80bb52ec65520(string.Format(c0f5dae8a56185149db43bd1cb28f5f5f.c99a84475955363b4db07bd4be08dabbe(cdfffd6fc09e6464787b01da7c2cdf4ae.cfa7e3d55f7bc8dccca79300be539e6d2(0xf5ab)), FormatHeaders(response).ToString()));
            }
        }
    }
}
