#if IPHONE || MONOTOUCH
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
#else
#if SILVERLIGHT
using System;
using System.Collections.Generic;
using System.Net;
using Functionals;
#else
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text;
#endif
#endif

namespace VelriVia
{
    internal sealed partial class TcpHttpComm : IComm, ICommStreamed, IDisposable
    {
        private void EstablishConnection(
            TcpBackgroundCommInfo bgCommInfo,
            bool handleProxyAuth,
            out bool connectionReset,
            out uint attemptsCount)
        {
            attemptsCount = (uint)NumberTable.Get(3286);
            connectionReset = NumberTable.Get(3290) != 0;
            string proxyAddress;
            string useProxyValue;
            int proxyPort;
            bool useProxy;

            GetProxySettings(out proxyAddress, out useProxyValue, out proxyPort, out useProxy);

            while (attemptsCount <= bgCommInfo.maxSendAttemptsCount)
            {
                try
                {
                    TcpBackgroundCommInfo info = bgCommInfo;
                    string address = proxyAddress;
                    string useProxyString = !bgCommInfo.isSecureConnection ? useProxyValue : ToSecureConnectTarget(useProxyValue);
                    ConnectSocket(info, address, useProxyString, proxyPort, useProxy);
                    break;
                }
                catch (ProxyAuthenticationException)
                {
                    attemptsCount += (uint)NumberTable.Get(3294);

                    if (!handleProxyAuth || attemptsCount > bgCommInfo.maxSendAttemptsCount)
                        throw CommunicationErrors.Create(MessageText.Localize(StringTable.Get(61144)), ExceptionDefault.Value);

                    bgCommInfo.lastException = ExceptionDefault.Value;

                    bgCommInfo.tcpClient.Close();

                    GetProxySettings(out proxyAddress, out useProxyValue, out proxyPort, out useProxy);

                    bgCommInfo.tcpClient = InitTcpClient(proxyAddress, proxyPort);
                }
                catch (Exception e)
                {
                    if (InnerErrorCheck.As(e) != null
                        && ErrorCodeReader.Of(InnerErrorCast.From(e)) == NumberTable.Get(3298))
                    {
                        connectionReset = NumberTable.Get(3302) != 0;
                        bgCommInfo.tcpClient.Close();

                        GetProxySettings(out proxyAddress, out useProxyValue, out proxyPort, out useProxy);

                        bgCommInfo.tcpClient = InitTcpClient(proxyAddress, proxyPort);
                        break;
                    }

                    bgCommInfo.lastException = e;
                    throw;
                }
            }
        }

        private void ConnectSocket(
            TcpBackgroundCommInfo bgCommInfo,
            string hostName,
            string requestPath,
            int port,
            bool useSsl)
        {
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();

            var request = new StringBuilder();

            request.AppendLine(string.Format(StringTable.Get(61758),
                                             requestPath,
                                             httpVersion == HttpVersion.Version11
                                                 ? StringTable.Get(59117)
                                                 : StringTable.Get(59110)));

            request.AppendLine(string.Format(StringTable.Get(59161),
                                             StringTable.Get(59184),
                                             hostName,
                                             (port == 0
                                                  ? string.Empty
                                                  : StringTable.Get(57285) + port.ToString())));
            request.AppendLine(string.Format(StringTable.Get(59124), StringTable.Get(59193), host));
            request.AppendLine(StringTable.Get(59302));
            if (!string.IsNullOrEmpty(appKey))
                request.AppendLine(string.Format(StringTable.Get(59124), StringTable.Get(60908), appKey));

            request.AppendLine();

            byte[] requestBytes = Encoding.ASCII.GetBytes(request.ToString());

            if (useSsl)
            {
                SendProxySslRequestAndProcessResponse(bgCommInfo, hostName, requestBytes, new RequestSender(InnerProcessRequestAndResponse));
                return;
            }

            NetworkStream stream = bgCommInfo.tcpClient.GetStream();
            InnerProcessRequestAndResponse(bgCommInfo, stream, requestBytes);
        }

        private void InnerProcessRequestAndResponse(BackgroundCommInfo bgCommInfo, Stream httpStream, byte[] requestBuffer)
        {
            List<string> responseHeaders = StringListDefault.Value;
            byte[] response = ByteArrayDefault.Value;
            var tcpBackgroundCommInfo = UtilitiesHelper.CastAs<TcpBackgroundCommInfo>(bgCommInfo);
            SendRequestAndProcessResponse(tcpBackgroundCommInfo, httpStream, requestBuffer, null, out responseHeaders, out response);
        }

        private void InnerSendRequest(BackgroundCommInfo bgCommInfo, Stream httpStream, byte[] requestBuffer)
        {
            List<string> responseHeaders = StringListDefault.Value;
            byte[] response = ByteArrayDefault.Value;

            var tcpBackgroundCommInfo = UtilitiesHelper.CastAs<TcpBackgroundCommInfo>(bgCommInfo);
            SendRequestAndProcessResponse(tcpBackgroundCommInfo, httpStream, requestBuffer, new StreamHandler(SendClosingBoundary), out responseHeaders, out response);
        }

        private void InnerSendRequestAndProcessResponse(
            TcpBackgroundCommInfo bgCommInfo,
            string hostName,
            int port,
            string requestPath,
            bool useSsl)
        {
            try
            {
                bgCommInfo.disableRetry = NumberTable.Get(3306) != 0;

                string processedContext = requestPath;
                int funcPosition;

                if (bgCommInfo.isSecureConnection)
                {
                    if ((funcPosition = processedContext.IndexOf((char)NumberTable.Get(3310))) > NumberTable.Get(3314))
                        processedContext = processedContext.Substring(NumberTable.Get(3318), funcPosition);

                    PrepareMultipartRequest(bgCommInfo);
                }

                string method = bgCommInfo.isSecureConnection
                                    ? StringTable.Get(58192)
                                    : methodType;

                if (method != StringTable.Get(61137))
                {
                    if (method != StringTable.Get(58192))
                        method = StringTable.Get(58192);
                }

                long extraRequestBytes = bgCommInfo.totalLength;
                if (bgCommInfo.uploadOffset.HasValue)
                    extraRequestBytes -= bgCommInfo.uploadOffset.Value;

                var request = new StringBuilder();
                var headers = new StringBuilder();

                if (bgCommInfo.isSecureConnection)
                {
                    ConstructRequestHeaders(bgCommInfo, headers);
                    extraRequestBytes +=
                        Encoding.ASCII.GetBytes(headers.ToString()).Length;
                    long originalContentLength = extraRequestBytes;
                    Encoding encoding = Encoding.ASCII;
                    string[] boundaryParts = new string[NumberTable.Get(3322)];
                    boundaryParts[NumberTable.Get(3326)] = Environment.NewLine;
                    boundaryParts[NumberTable.Get(3330)] = StringTable.Get(61315);
                    boundaryParts[NumberTable.Get(3334)] = bgCommInfo.boundary;
                    boundaryParts[NumberTable.Get(3338)] = StringTable.Get(61315);
                    boundaryParts[NumberTable.Get(3342)] = Environment.NewLine;
                    extraRequestBytes = originalContentLength + encoding.GetBytes(string.Concat(boundaryParts)).Length;
                }

                request.AppendLine(string.Format(StringTable.Get(61793),
                                                 method,
                                                 processedContext,
                                                 httpVersion == HttpVersion.Version11 ? StringTable.Get(59117) : StringTable.Get(59110)));
                request.AppendLine(string.Format(StringTable.Get(59161),
                                                 StringTable.Get(59184),
                                                 hostName,
                                                 port == 0 ? string.Empty : StringTable.Get(57285) + port.ToString()));
                if (bgCommInfo.isSecureConnection)
                {
                    request.AppendLine(string.Format(StringTable.Get(61826), StringTable.Get(58660), bgCommInfo.boundary));
                }

                request.AppendLine(string.Format(StringTable.Get(59124), StringTable.Get(59273), extraRequestBytes));
                request.AppendLine(string.Format(StringTable.Get(59124), StringTable.Get(59193), host));
                request.AppendLine(StringTable.Get(59302));

                if (!string.IsNullOrEmpty(appKey))
                    request.AppendLine(string.Format(StringTable.Get(59124), StringTable.Get(60908), appKey));

                request.AppendLine();

                if (bgCommInfo.isSecureConnection)
                    request.Append(headers.ToString());
                else if (bgCommInfo.uploadOffset.HasValue && bgCommInfo.uploadOffset.Value > NumberTable.Get(3346))
                {
                    request.AppendLine(StringTable.Get(58800)
                                       + string.Format(StringTable.Get(61903),
                                                       bgCommInfo.uploadOffset.Value,
                                                       bgCommInfo.totalLength - NumberTable.Get(3350),
                                                       bgCommInfo.totalLength));
                    bgCommInfo.disableRetry = NumberTable.Get(3354) != 0;
                }

                byte[] arrivingRequestBytes = Encoding.ASCII.GetBytes(request.ToString());

                if (useSsl)
                {
                    SendProxySslRequestAndProcessResponse(bgCommInfo, hostName, arrivingRequestBytes, new RequestSender(InnerSendRequest));
                }
                else
                {
                    using (NetworkStream stream = bgCommInfo.tcpClient.GetStream())
                    {
                        InnerSendRequest(bgCommInfo, stream, arrivingRequestBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                bgCommInfo.lastException = ex;
            }
        }

        private static void SendClosingBoundary(BackgroundCommInfo bgCommInfo, Stream httpStream)
        {
            var tcpBackgroundCommInfo = UtilitiesHelper.CastAs<TcpBackgroundCommInfo>(bgCommInfo);
            if (tcpBackgroundCommInfo == null) return;

            Encoding encoding = Encoding.ASCII;

            string[] boundaryParts = new string[NumberTable.Get(3358)];
            boundaryParts[NumberTable.Get(3362)] = Environment.NewLine;
            boundaryParts[NumberTable.Get(3366)] = StringTable.Get(61315);
            boundaryParts[NumberTable.Get(3370)] = tcpBackgroundCommInfo.boundary;
            boundaryParts[NumberTable.Get(3374)] = StringTable.Get(61315);
            boundaryParts[NumberTable.Get(3378)] = Environment.NewLine;

            byte[] boundaryBytes = encoding.GetBytes(string.Concat(boundaryParts));

            SendNextChunk(tcpBackgroundCommInfo, httpStream, boundaryBytes);
        }

        private static void ResolveResumeOffset(
            TcpBackgroundCommInfo bgCommInfo,
            bool connectionReset,
            UploadOverwritePolicy overwritePolicy,
            out long resumeOffset)
        {
            resumeOffset = NumberTable.Get(3382);

            if (!connectionReset)
            {
                if ((int)overwritePolicy == NumberTable.Get(3386))
                    throw UploadErrors.Create(MessageText.Localize(StringTable.Get(61355)));

                if (bgCommInfo.existingFileStamp == bgCommInfo.sourceFileStamp
                    && bgCommInfo.existingFileLength <= bgCommInfo.totalLength)
                {
                    resumeOffset = bgCommInfo.existingFileLength;

                    if (bgCommInfo.existingFileLength == bgCommInfo.totalLength)
                        FinishUpload(bgCommInfo,
                                     Path.Combine(bgCommInfo.sourceDirectory, bgCommInfo.sourceFileName),
                                     UploadResultDefault.Value);
                }
            }
        }

        private void PrepareMultipartRequest(TcpBackgroundCommInfo bgCommInfo)
        {
            bgCommInfo.formFieldName = StringTable.Get(61942);
            bgCommInfo.formFieldValue = string.Empty;

            var uri = new Uri(requestUri);
            string query = uri.Query.TrimStart(queryPrefixChars).TrimEnd(querySuffixChars);

            if (!string.IsNullOrEmpty(query))
            {
                string baseAddress = requestUri.Substring(NumberTable.Get(3390), requestUri.LastIndexOf(query)).TrimEnd(queryPrefixChars);
                bgCommInfo.baseAddress = BaseAddressCast.As(BuildBaseAddress(baseAddress));

                int separatorPosition = query.IndexOf((char)NumberTable.Get(3394));
                bgCommInfo.formFieldName = separatorPosition > NumberTable.Get(3398)
                                               ? query.Substring(NumberTable.Get(3402), separatorPosition)
                                               : StringTable.Get(61942);
                bgCommInfo.formFieldValue = separatorPosition <= NumberTable.Get(3406)
                                                ? string.Empty
                                                : query.Substring(separatorPosition + NumberTable.Get(3410));
            }

            bgCommInfo.boundary = Guid.NewGuid().ToString(StringTable.Get(61953));
        }
    }
}
